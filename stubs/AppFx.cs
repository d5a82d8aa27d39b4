// Stand-in for the maker's DVDVideoSoft.AppFx library: the base form of the dialog and its
// culture manager, with only the members the dialog uses.
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DVDVideoSoft.AppFx
{
	public class DvsMain : Form
	{
		protected LocalizationManager locMgr = new LocalizationManager();

		// The screen's horizontal DPI, measured on the form.
		protected float dpiX
		{
			get
			{
				using (Graphics g = CreateGraphics())
				{
					return g.DpiX;
				}
			}
		}
	}

	public class LocalizationManager
	{
		// Sets the UI culture for the current thread and for threads started later; null
		// means the system's.
		public void ApplyCultureForAll(CultureInfo culture)
		{
			culture = culture ?? CultureInfo.InstalledUICulture;
			Thread.CurrentThread.CurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
		}
	}
}
