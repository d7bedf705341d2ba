namespace QualaTor.Panel
{
    /// <summary>
    /// An item of a list control: the control shows its PresentationString.
    /// </summary>
    public abstract class ListModel
    {
        public abstract string PresentationString { get; }

        public override string ToString()
        {
            return PresentationString;
        }
    }
}
