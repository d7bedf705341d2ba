namespace devmgr.sdksupport
{
    /// <summary>
    /// The procedures whose answer depends on the controller asked; the bundle records the
    /// controller with each of their calls.
    /// </summary>
    public class SupportBundleConstants : java.lang.Object
    {
        public static readonly java.util.Set ControllerSpecificCallSet = new java.util.HashSet();

        static SupportBundleConstants()
        {
            foreach (int procedure in new[] { 39, 44, 54, 84, 100, 173, 262, 549, 550, 712 })
            {
                ControllerSpecificCallSet.add(new java.lang.Integer(procedure));
            }
        }
    }
}
