/*
 * Builds the firmware-update window by hand: a port list filled once with the port names present
 * at startup, three bank rows each with a checkbox, an Open button and a file label, then Start
 * and Stop buttons, a progress bar and two labels. Opening a file reads it whole into that bank's
 * buffer and length fields. Start copies the port text and checkbox states into public fields,
 * clears AbortFlag, disables itself and runs ISPUpdate.Excute on a background thread with p set to
 * this form. The Set* methods route through OnUi, so they work from any thread.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using MX_5004V.Properties;

namespace ExploreISP
{
	public class ISP_GUI : Form
	{
		public ComPort m_Port = new ComPort();
		/// <summary>
		/// Snapshot of the bank checkboxes taken when Start is pressed, not a live view.
		/// </summary>
		public bool[] BankSelect = new bool[3];
		/// <summary>
		/// Set by Stop on the UI thread and read from the worker; volatile keeps that read from
		/// being cached.
		/// </summary>
		public volatile bool AbortFlag;
		/// <summary>
		/// Each stays null until a file is loaded for its bank.
		/// </summary>
		public byte[] m_pBuf_Analysis, m_pBuf_Analysis1, m_pBuf_Analysis2;
		public long m_Len, m_Len1, m_Len2;

		internal ComboBox m_PortBox = new ComboBox();
		internal CheckBox[] m_BankBox = new CheckBox[3];
		internal Label[] m_FileLabel = new Label[3];
		internal Button m_StartBn = new Button();
		internal Button m_StopBn = new Button();
		internal ProgressBar m_Bar = new ProgressBar();
		internal Label m_Status = new Label();
		internal Label m_Version = new Label();

		public ISP_GUI()
		{
			Text = "MX-5004V Firmware Update";
			ClientSize = new System.Drawing.Size(400, 265);
			Add(new Label(), "COM port", 10, 13, 70);
			Add(m_PortBox, "", 80, 10, 310);
			m_PortBox.Items.AddRange(SerialPort.GetPortNames());
			for (int i = 0; i < 3; i++)
			{
				// Copy of i for the lambda; capturing i itself would give every Open button its
				// final value, 3.
				int bank = i;
				m_BankBox[i] = Add(new CheckBox(), "Bank " + i, 10, 45 + i * 30, 70);
				Add(new Button(), "Open", 80, 45 + i * 30, 60).Click += (s, e) => OpenImage(bank);
				m_FileLabel[i] = Add(new Label(), "", 150, 49 + i * 30, 240);
			}
			Add(m_StartBn, "Start", 10, 140, 90).Click += StartBn_Click;
			m_StartBn.Image = Resources.START;
			m_StartBn.TextImageRelation = TextImageRelation.ImageBeforeText;
			Add(m_StopBn, "Stop", 110, 140, 90).Click += (s, e) => AbortFlag = true;
			Add(m_Bar, "", 10, 175, 380);
			Add(m_Status, "", 10, 208, 380);
			Add(m_Version, "", 10, 236, 380);
		}
		T Add<T>(T control, string text, int x, int y, int width) where T : Control
		{
			control.Text = text;
			control.SetBounds(x, y, width, 24);
			Controls.Add(control);
			return control;
		}
		void OpenImage(int bank)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					LoadBank(bank, dlg.FileName);
				}
			}
		}
		//An image is laid out from address 0 of its bank
		internal void LoadBank(int bank, string fileName)
		{
			// Nothing here or in OpenImage catches, so a read error propagates out of the click
			// handler.
			byte[] buf = File.ReadAllBytes(fileName);
			switch (bank)
			{
				case 0: m_pBuf_Analysis = buf; m_Len = buf.Length; break;
				case 1: m_pBuf_Analysis1 = buf; m_Len1 = buf.Length; break;
				// Any bank other than 0 or 1 lands here, but m_FileLabel[bank] below still
				// requires bank to be 0 to 2.
				default: m_pBuf_Analysis2 = buf; m_Len2 = buf.Length; break;
			}
			m_FileLabel[bank].Text = Path.GetFileName(fileName);
		}
		void StartBn_Click(object sender, EventArgs e)
		{
			// Takes the combo text, so a typed name not in the list is used as is.
			m_Port.PortName = m_PortBox.Text;
			for (int i = 0; i < 3; i++)
			{
				BankSelect[i] = m_BankBox[i].Checked;
			}
			AbortFlag = false;
			SetStartBn(false);
			// Background, so the thread cannot keep the process alive after the window closes.
			new Thread(new ISPUpdate { p = this }.Excute) { IsBackground = true }.Start();
		}
		//Excute calls these from its worker thread
		void OnUi(MethodInvoker action)
		{
			// Invoke blocks the calling worker until the UI thread has run the action.
			if (InvokeRequired)
				Invoke(action);
			else
				action();
		}
		public void SetStartBn(bool enable)
		{
			OnUi(() =>
			{
				m_StartBn.Enabled = enable;
				m_StartBn.Image = enable ? Resources.START : Resources.START_S;
			});
		}
		public void SetStatusInfo(string info)
		{
			OnUi(() => m_Status.Text = info);
		}
		public void SetVersionInfo(string info)
		{
			// Trailing NULs are trimmed, so "ISP-STUB 1.0\0\0" shows as "Boot loader: ISP-STUB
			// 1.0".
			OnUi(() => m_Version.Text = "Boot loader: " + info.TrimEnd('\0'));
		}
		public void SetProgressBarMaxNum(int max)
		{
			OnUi(() => m_Bar.Maximum = max);
		}
		public void SetBarValue(int value)
		{
			OnUi(() => m_Bar.Value = value);
		}
	}
}
