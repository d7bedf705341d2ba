// Stands in for the few javax.swing, java.awt and Windows look-and-feel types named by code that never runs here (no GUI).
namespace java.awt
{
	public class Dimension : java.lang.Object
	{
		public int width;
		public int height;
	}

	public abstract class Toolkit : java.lang.Object
	{
		/// <summary>
		/// Gives null in this stub, where Java returns the platform toolkit.
		/// </summary>
		public static Toolkit getDefaultToolkit() => null;

		public abstract object getDesktopProperty(string propertyName);
	}
}

namespace java.awt.@event
{
	public interface ActionListener { }
}

namespace javax.swing
{
	public interface Icon { }

	public class ImageIcon : java.lang.Object, Icon
	{
		public ImageIcon(java.net.URL location) { }
	}

	public abstract class JComponent : java.lang.Object
	{
		public virtual java.awt.Dimension getPreferredSize() => new java.awt.Dimension();
		public virtual void setPreferredSize(java.awt.Dimension preferredSize) { }
		public virtual void setMinimumSize(java.awt.Dimension minimumSize) { }
	}

	public class JComboBox : JComponent { }

	public abstract class LookAndFeel : java.lang.Object { }

	public static class UIManager
	{
		/// <summary>
		/// Gives null in this stub, where Java returns the installed look and feel.
		/// </summary>
		public static LookAndFeel getLookAndFeel() => null;
	}
}

namespace javax.swing.border
{
	public interface Border { }
}

namespace javax.swing.@event
{
	public interface ChangeListener { }
}

namespace com.sun.java.swing.plaf.windows
{
	public class WindowsLookAndFeel : javax.swing.LookAndFeel { }
}
