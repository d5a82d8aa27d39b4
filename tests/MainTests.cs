/*
 * Drives the prerequisite dialog through its states. Start writes GPU lines such as
 * "kGpu_ATI=kReady" to a temporary file, points GPU_STATE at it, shows a new Main form and pumps
 * messages. The tests then find controls by name and check their text, visibility, link targets
 * and registry writes. Dispose closes the form and deletes the file after each test. Parallel runs
 * are off because the environment variable and the registry key are shared.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrerequisiteCheck.Tests
{
	// Drives the real dialog; GPU_STATE names a file that each test writes.
	public class MainTests : IDisposable
	{
		readonly string m_stateFile = Path.GetTempFileName();
		Main m_form;

		void Start(string state)
		{
			File.WriteAllText(m_stateFile, state);
			// Set before the form is built, so the dialog's first check reads this test's file and
			// not the previous test's.
			Environment.SetEnvironmentVariable("GPU_STATE", m_stateFile);
			m_form = new Main();
			m_form.Show();
			Pump(500);
		}

		/// <summary>
		/// Processes this thread's messages every 10 ms until the time is up, so the form's timers
		/// and events run while the test waits.
		/// </summary>
		static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		Control Get(string name)
		{
			// Searches only the form's direct children, and a missing name gives null.
			return m_form.Controls[name];
		}

		static object LinkData(Control link)
		{
			// Takes the data of the label's last link.
			LinkLabel.LinkCollection links = ((LinkLabel)link).Links;
			return links[links.Count - 1].LinkData;
		}

		public void Dispose()
		{
			m_form.Dispose();
			File.Delete(m_stateFile);
		}

		[Fact]
		public void CheckOnStartShowsMissingNvidiaDriver()
		{
			Start("kGpu_CUDA=kNoDriverFound");
			Assert.Contains("NVIDIA", Get("lbGpuAccerationNotSupported").Text);
			Assert.Contains("NVIDIA", Get("labelDriverVersion").Text);
			Assert.True(Get("linkLabel1").Visible);
			Assert.False(Get("labelInstalledCodecPack").Visible);
			Assert.False(Get("labelInstalledKLite").Visible);
		}

		/// <summary>
		/// Each case gives the GPU states, the vendor the dialog should name and the rows that must
		/// be visible. In the first case CUDA has no GPU, so ATI's missing codecs decide the rows.
		/// </summary>
		[Theory]
		[InlineData("kGpu_CUDA=kNoGPUsFound\nkGpu_ATI=kNoAmdCodecs", "ATI", "labelDriverVersion labelInstalledCodecPack linkLabel2")]
		[InlineData("kGpu_ATI=kNoKLite", "ATI", "labelDriverVersion labelInstalledCodecPack labelInstalledKLite linkLabel4")]
		[InlineData("kGpu_ATI=kReady", "ATI", "labelDriverVersion labelInstalledCodecPack labelInstalledKLite")]
		[InlineData("kGpu_CUDA=kReady", "NVIDIA", "labelDriverVersion")]
		public void RowsFollowTheSelectedGpuAndItsState(string state, string vendor, string shownRows)
		{
			Start(state);
			Assert.Contains(vendor, Get("lbGpuAccerationNotSupported").Text);
			Assert.Contains(vendor, Get("labelDriverVersion").Text);
			// Padding both strings with spaces makes this a whole-name match against the list.
			foreach (string row in new[] { "labelDriverVersion", "linkLabel1", "labelInstalledCodecPack", "linkLabel2", "labelInstalledKLite", "linkLabel4" })
				Assert.True(Get(row).Visible == (" " + shownRows + " ").Contains(" " + row + " "), row);
		}

		[Fact]
		public void NoGpuShowsNotSupportedInAShorterWindow()
		{
			Start("");
			Control label = Get("lbGpuAccerationNotSupported");
			Assert.Contains("not supported", label.Text);
			foreach (string row in new[] { "labelDriverVersion", "labelInstalledCodecPack", "labelInstalledKLite", "linkLabel4" })
				Assert.False(Get(row).Visible, row);
			Assert.Equal("", Get("lbWaitingForCodecPackInstall").Text);
			// With no GPU, the window's height is the label's bottom plus 118 pixels.
			Assert.Equal(label.Bottom + 118, m_form.Height);
		}

		[Fact]
		public void SkipBoxStoresTheChoiceInTheRegistry()
		{
			Start("");
			CheckBox box = (CheckBox)Get("cbSkipPrerequisites");
			box.Checked = true;
			// This writes to the real current-user registry: 1 when the box is checked and 0 when
			// it is cleared.
			Assert.Equal(1, Registry.CurrentUser.OpenSubKey(@"Software\DVDVideoSoft\Manager").GetValue("ShowPrerequisiteForm"));
			box.Checked = false;
			Assert.Equal(0, Registry.CurrentUser.OpenSubKey(@"Software\DVDVideoSoft\Manager").GetValue("ShowPrerequisiteForm"));
		}

		[Fact]
		public void CloseEndsTheDialog()
		{
			Start("");
			((Button)Get("btnClose")).PerformClick();
			Assert.True(m_form.IsDisposed);
		}

		[Fact]
		public void DriverLinkPollsUntilTheInstallChangesTheState()
		{
			Start("kGpu_CUDA=kNoDriverFound");
			LinkLabel link = (LinkLabel)Get("linkLabel1");
			Assert.Equal("http://www.nvidia.com/Download/Scan.aspx?lang=en-us", LinkData(link));
			try
			{
				// Calls the protected OnLinkClicked by reflection, which takes the same path as a
				// user's click.
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[link.Links.Count - 1]) });
			}
			catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
			{
				// Mono can't open a URL here; the handler has started polling before that.
			}
			File.WriteAllText(m_stateFile, "kGpu_CUDA=kReady");
			// 2.2 seconds gives the dialog's polling time to read the file again and hide the
			// link.
			Pump(2200);
			Assert.DoesNotContain("not", Get("labelDriverVersion").Text);
			Assert.False(link.Visible);
		}

		[Fact]
		public void CodecLinksOpenTheirDownloadPages()
		{
			Start("");
			// linkLabel3 and linkLabel4 share one download page.
			Assert.Equal("http://www2.ati.com/drivers/12-6_vista_win7_32-64_xcode.exe", LinkData(Get("linkLabel2")));
			Assert.Equal("http://www.codecguide.com/download_kl.htm", LinkData(Get("linkLabel3")));
			Assert.Equal("http://www.codecguide.com/download_kl.htm", LinkData(Get("linkLabel4")));
		}
	}
}
