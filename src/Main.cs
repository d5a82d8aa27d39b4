/*
 * Checks whether GPU-accelerated transcoding can run, then guides the user through what is
 * missing. On load the form arms a one-shot timer. Its tick probes the kGpu_CUDA transcoder and
 * then kGpu_ATI, keeps the chosen GPU and its availability in fields, and calls UpdateForm to lay
 * out rows of status icon, text and download link. Clicking a download link opens its target, and
 * most links also start a one-second poll that re-probes the chosen GPU and redraws the form once
 * the result changes. The skip check box writes its state to the registry.
 */
using DVDVideoSoft;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Utils;
using DVDVideoSoft.VideoFileToIPOD_EXTERN;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;

namespace PrerequisiteCheck
{
	public partial class Main : DvsMain
	{
        /// <summary>
        /// Link targets: the constructor and CheckForPrerequisites store each one as LinkData on a
        /// link label, and the click handlers pass that string straight to Process.Start.
        /// </summary>
        const string kDefaultUrl = "http://www2.ati.com/drivers/auto/amddriverdownloader.exe";
        const string kNVIDIAUrl = "http://www.nvidia.com/Download/Scan.aspx?lang=en-us";
        const string kDefaultUrl32_64 = "http://www2.ati.com/drivers/12-6_vista_win7_32-64_xcode.exe";
        const string kCodecPackUrl = "http://www.codecguide.com/download_kl.htm";

		/// <summary>
		/// Set by CheckForPrerequisites and read by UpdateForm, getProperTranscoderName and the
		/// polling tick; stays kGpu_None when neither probe yields a usable result.
		/// </summary>
		EGpuTranscoder m_selectedGpu;
		/// <summary>
		/// Availability currently drawn on the form; the polling tick compares each fresh probe
		/// with it to decide when to redraw.
		/// </summary>
		SystemHelper.ETranscoderAvailability m_transcoderAvailability;
		
		int m_count = 0;
		int m_this_height = 0;

		public Main()
		{
			InitializeComponent();
			// Each link spans its whole label (start 0, length of the URL string) and carries the
			// URL as LinkData, which the click handlers read back.
			linkLabel2.Links.Add(0, kDefaultUrl32_64.Length, kDefaultUrl32_64);
			linkLabel3.Links.Add(0, kCodecPackUrl.Length, kCodecPackUrl);
			linkLabel4.Links.Add(0, kCodecPackUrl.Length, kCodecPackUrl);
		}

		void CheckTimerTick(object sender, EventArgs e)
		{
			// Disabling the timer first makes it one-shot, so the probe runs once after load
			// instead of on every tick.
			checkTimer.Enabled = false;
			CheckForPrerequisites();
		}

		bool CheckForPrerequisites()
		{
			m_selectedGpu = EGpuTranscoder.kGpu_None;
			// The kGpu_CUDA transcoder is probed first; only kNoGPUsFound, kUnsupported or
			// kUnknown fall through to the kGpu_ATI probe.
			m_transcoderAvailability = SystemHelper.GetTranscoderAvailability(EGpuTranscoder.kGpu_CUDA);
            if (m_transcoderAvailability == SystemHelper.ETranscoderAvailability.kNoGPUsFound
                || m_transcoderAvailability == SystemHelper.ETranscoderAvailability.kUnsupported
                || m_transcoderAvailability == SystemHelper.ETranscoderAvailability.kUnknown)
            {
                m_transcoderAvailability = SystemHelper.GetTranscoderAvailability(EGpuTranscoder.kGpu_ATI);
                // kGpu_ATI is chosen unless its probe returns kUnsupported or kUnknown, so any
                // other state, including ones that need a driver or codecs, selects it and its
                // download link.
                if (m_transcoderAvailability != SystemHelper.ETranscoderAvailability.kUnsupported
                    && m_transcoderAvailability != SystemHelper.ETranscoderAvailability.kUnknown)
                {
                    m_selectedGpu = EGpuTranscoder.kGpu_ATI;
                    linkLabel1.Links.Add(0, kDefaultUrl.Length, kDefaultUrl);
                }
		    }
            else
            {
                m_selectedGpu = EGpuTranscoder.kGpu_CUDA;
                linkLabel1.Links.Add(0, kNVIDIAUrl.Length, kNVIDIAUrl);
            }
			UpdateForm(m_transcoderAvailability);
			// True only for kReady; every state the user could resolve by installing something
			// still yields false.
			return m_transcoderAvailability == SystemHelper.ETranscoderAvailability.kReady;
		}

		string getProperTranscoderName()
		{
			// Any m_selectedGpu other than kGpu_ATI, including kGpu_None, fills the template with
			// the Nvidia string.
			return String.Format(
				StringResources.GpuAccelerationIsSupported_template,
				(m_selectedGpu == EGpuTranscoder.kGpu_ATI ? StringResources.Ati : StringResources.Nvidia)
				);
		}

		void SetLabelToBelowIcon(Label l)
		{
			// Sizes the form to end a fixed margin below the given label: 118 pixels, or 153 when
			// the waiting label has text. Example: a label Bottom of 200 with empty text gives
			// 318, and if Height is 320 the 2-pixel gap is within the 4-pixel tolerance, so Height
			// stays.
			int newHeight = l.Bottom + (String.IsNullOrEmpty(lbWaitingForCodecPackInstall.Text) ? 118 : 153);
			if (Math.Abs(newHeight - Height) > 4)
			{
				Height = newHeight;
			}
		}

		static void CenterIconOnLabel(PictureBox icon, Label label, int offset)
		{
			// Aligns the vertical centres, then shifts by offset. Example: label Top 100 and
			// Height 13 with icon Height 32 gives 100 - (32 - 13) / 2 = 100 - 9 = 91 under integer
			// division, plus offset.
			icon.Top = label.Top - (icon.Height - label.Height) / 2 + offset;
		}

		void UpdateForm(SystemHelper.ETranscoderAvailability availability)
		{
			Text = StringResources.GpuPrerequisitesCheck;
			lbPrerequisitesCheck.Text = StringResources.PrerequisitesCheck;

			// Each case sets the visibility of all nine controls in the driver and two codec rows,
			// so the result does not depend on what an earlier call left shown.
			switch (availability)
			{
                case SystemHelper.ETranscoderAvailability.kNoGPUsFound:
				case SystemHelper.ETranscoderAvailability.kUnsupported:
				case SystemHelper.ETranscoderAvailability.kUnknown:
					lbGpuAccerationNotSupported.Text = String.Format("{0} {1}", StringResources.GpuAccelerationNotSupported, StringResources.AccelerationNotAvailable);
					// Above the standard 96 DPI the warning icon moves down 1 pixel; otherwise it
					// moves up 4.
					int iconOffset = dpiX > 96f ? 1 : -4;
					picAccelerationStatus.Image = Properties.Resources.Warning;
					CenterIconOnLabel(picAccelerationStatus, lbGpuAccerationNotSupported, iconOffset);
					labelDriverVersion.Visible = false;
					linkLabel1.Visible = false;
					picDriverSet.Visible = false;
					labelInstalledCodecPack.Visible = false;
					linkLabel2.Visible = false;
					picSetupCodecPack.Visible = false;
					labelInstalledKLite.Visible = false;
					linkLabel4.Visible = false;
					picVerifyCodecPack.Visible = false;
					lbWaitingForCodecPackInstall.Text = "";
					SetLabelToBelowIcon(lbGpuAccerationNotSupported);
					break;

				// The driver row shows the not-up-to-date text with a warning icon and linkLabel1,
				// whose target CheckForPrerequisites picked for the selected GPU.
				case SystemHelper.ETranscoderAvailability.kNoDriverFound:
					lbGpuAccerationNotSupported.AutoSize = true;
					lbGpuAccerationNotSupported.Text = getProperTranscoderName();
					picAccelerationStatus.Image = Properties.Resources.Ok;
					labelDriverVersion.Text = String.Format(StringResources.DriversNotUpToDate_template, m_selectedGpu == EGpuTranscoder.kGpu_ATI ? StringResources.Ati : StringResources.Nvidia);
					labelDriverVersion.Visible = true;
					linkLabel1.Visible = true;
					picDriverSet.Image = Properties.Resources.Warning;
					picDriverSet.Visible = true;
					CenterIconOnLabel(picDriverSet, labelDriverVersion, 0);
					labelInstalledCodecPack.Visible = false;
					linkLabel2.Visible = false;
					picSetupCodecPack.Visible = false;
					labelInstalledKLite.Visible = false;
					linkLabel4.Visible = false;
					picVerifyCodecPack.Visible = false;
					SetLabelToBelowIcon(labelDriverVersion);
					break;

                // The driver row turns OK; the codec pack row shows the out-of-date text, a
                // warning and linkLabel2. From here on the pack name is always the Ati string,
                // whatever GPU was selected.
                case SystemHelper.ETranscoderAvailability.kNoAmdCodecs:
					lbGpuAccerationNotSupported.AutoSize = true;
					lbGpuAccerationNotSupported.Text = getProperTranscoderName();
					picAccelerationStatus.Image = Properties.Resources.Ok;
					labelDriverVersion.Text = String.Format(StringResources.DriversUpToDate_template, m_selectedGpu == EGpuTranscoder.kGpu_ATI ? StringResources.Ati : StringResources.Nvidia);
					labelDriverVersion.Visible = true;
					linkLabel1.Visible = false;
					picDriverSet.Image = Properties.Resources.Ok;
					picDriverSet.Visible = true;
					CenterIconOnLabel(picDriverSet, labelDriverVersion, 0);
					labelInstalledCodecPack.Text = String.Format(StringResources.CodecPackOutOfDate_template, StringResources.Ati);
					labelInstalledCodecPack.Visible = true;
					linkLabel2.Visible = true;
					picSetupCodecPack.Image = Properties.Resources.Warning;
					picSetupCodecPack.Visible = true;
					CenterIconOnLabel(picSetupCodecPack, labelInstalledCodecPack, 0);
					labelInstalledKLite.Visible = false;
					linkLabel4.Visible = false;
					picVerifyCodecPack.Visible = false;
					SetLabelToBelowIcon(labelInstalledCodecPack);
					break;

				// The first two requirement rows are marked OK, and the last row shows the
				// out-of-date text for the literal pack name with linkLabel4 and a warning.
				case SystemHelper.ETranscoderAvailability.kNoKLite:
					lbGpuAccerationNotSupported.AutoSize = true;
					lbGpuAccerationNotSupported.Text = getProperTranscoderName();
					picAccelerationStatus.Image = Properties.Resources.Ok;
					labelDriverVersion.Text = String.Format(StringResources.DriversUpToDate_template, m_selectedGpu == EGpuTranscoder.kGpu_ATI ? StringResources.Ati : StringResources.Nvidia);
					labelDriverVersion.Visible = true;
					linkLabel1.Visible = false;
					picDriverSet.Image = Properties.Resources.Ok;
					picDriverSet.Visible = true;
					CenterIconOnLabel(picDriverSet, labelDriverVersion, 0);
					labelInstalledCodecPack.Text = String.Format(StringResources.CodecPackUpToDate_template, StringResources.Ati);
					labelInstalledCodecPack.Visible = true;
					linkLabel2.Visible = false;
					picSetupCodecPack.Image = Properties.Resources.Ok;
					picSetupCodecPack.Visible = true;
					CenterIconOnLabel(picSetupCodecPack, labelInstalledCodecPack, 0);
					labelInstalledKLite.Text = String.Format(StringResources.CodecPackOutOfDate_template, "K-Lite");
					labelInstalledKLite.Visible = true;
					linkLabel4.Visible = true;
					picVerifyCodecPack.Image = Properties.Resources.Warning;
					picVerifyCodecPack.Visible = true;
					CenterIconOnLabel(picVerifyCodecPack, labelInstalledKLite, 0);
					SetLabelToBelowIcon(labelInstalledKLite);
					break;

                // The codec rows appear only for kGpu_ATI; otherwise the form ends below the
                // driver row, as chosen by the SetLabelToBelowIcon argument.
                case SystemHelper.ETranscoderAvailability.kReady:
					lbGpuAccerationNotSupported.AutoSize = true;
					lbGpuAccerationNotSupported.Text = getProperTranscoderName();
					picAccelerationStatus.Image = Properties.Resources.Ok;
					labelDriverVersion.Text = String.Format(StringResources.DriversUpToDate_template, m_selectedGpu == EGpuTranscoder.kGpu_ATI ? StringResources.Ati : StringResources.Nvidia);
					labelDriverVersion.Visible = true;
					linkLabel1.Visible = false;
					picDriverSet.Image = Properties.Resources.Ok;
					picDriverSet.Visible = true;
					CenterIconOnLabel(picDriverSet, labelDriverVersion, 0);
					labelInstalledCodecPack.Text = String.Format(StringResources.CodecPackUpToDate_template, StringResources.Ati);
					labelInstalledCodecPack.Visible = m_selectedGpu == EGpuTranscoder.kGpu_ATI;
					linkLabel2.Visible = false;
					picSetupCodecPack.Image = Properties.Resources.Ok;
					picSetupCodecPack.Visible = m_selectedGpu == EGpuTranscoder.kGpu_ATI;
					CenterIconOnLabel(picSetupCodecPack, labelInstalledCodecPack, 0);
					labelInstalledKLite.Text = String.Format(StringResources.CodecPackUpToDate_template, "K-Lite");
					labelInstalledKLite.Visible = m_selectedGpu == EGpuTranscoder.kGpu_ATI;
					linkLabel4.Visible = false;
					picVerifyCodecPack.Image = Properties.Resources.Ok;
					picVerifyCodecPack.Visible = m_selectedGpu == EGpuTranscoder.kGpu_ATI;
					CenterIconOnLabel(picVerifyCodecPack, labelInstalledKLite, 0);
					lbWaitingForCodecPackInstall.Text = "";
					SetLabelToBelowIcon(m_selectedGpu == EGpuTranscoder.kGpu_ATI ? labelInstalledKLite : labelDriverVersion);
					break;
			}
		}

		void tmrCheckDriverInstall_Tick(object sender, EventArgs e)
		{
			m_count ++;
			// Re-probes only the GPU chosen earlier, once per second (timer1 Interval is 1000),
			// without repeating the CUDA-then-ATI fallback.
			SystemHelper.ETranscoderAvailability availability = SystemHelper.GetTranscoderAvailability(m_selectedGpu);
			if (m_transcoderAvailability != availability)
			{
				// Polling stops at the first change, so a later install step needs another link
				// click to start it again.
				timer1.Stop();
				m_count = 0;
				UpdateForm(availability);
				// UpdateForm reads m_selectedGpu but not this field, so storing the new value
				// after the redraw does not change what is drawn.
				m_transcoderAvailability = availability;
			}
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			// Stops the poll, then ends the whole application rather than only closing the form.
			timer1.Stop();
			Application.Exit();
		}

		void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs p)
		{
			// The poll starts before the download opens so the form can notice the install
			// finishing; calling Start on a running timer leaves it running.
			timer1.Start();
			System.Diagnostics.Process.Start(p.Link.LinkData as string);
		}

		void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs p)
		{
			timer1.Start();
			System.Diagnostics.Process.Start(p.Link.LinkData as string);
		}

		void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs p)
		{
			// Opens the link without starting timer1, so this link alone does not trigger
			// re-probing.
			System.Diagnostics.Process.Start(p.Link.LinkData as string);
		}

		void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs p)
		{
			timer1.Start();
			System.Diagnostics.Process.Start(p.Link.LinkData as string);
		}

		void FormLoad(object sender, EventArgs p)
		{
			locMgr.ApplyCultureForAll(null);
			m_this_height = Height;
			// The probe runs on the next checkTimer tick after Load returns, at the default 100 ms
			// interval since the designer sets none.
			checkTimer.Enabled = true;
		}

		void SkipPrerequisitesCheckCheckedChanged(object sender, EventArgs p) {
			// Writes 1 when checked and 0 when cleared to the value named after
			// Defs.PN.ShowPrerequisiteForm under the registry key for Programs.ID.Manager, on
			// every toggle rather than on close.
			Regedit.WriteValue(false, Programs.GetRegKey(DVDVideoSoft.Utils.Programs.ID.Manager), Defs.PN.ShowPrerequisiteForm.ToString(), cbSkipPrerequisites.Checked ? 1 : 0);
		}
	}
}
