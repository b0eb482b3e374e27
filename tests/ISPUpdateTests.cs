/*
 * xUnit tests that drive the real window from outside. The constructor creates a temporary folder,
 * runs ISP_GUI under Application.Run on a separate thread and waits for Shown, so m_Gui exists and
 * has a handle before any Invoke. Every control access then goes through Ui, which marshals onto
 * that thread. Device tests start a python3 script given a port path and the folder, and read back
 * the bankN.bin files it writes there. Dispose closes the form, kills the script and deletes the
 * folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExploreISP;
using MX_5004V.Properties;
using Xunit;

namespace MX_5004V.Tests
{
	//Runs the main window as Program does, on its own thread, against the device stand-in
	public class ISPUpdateTests : IDisposable
	{
		string m_Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Process m_Device;
		ISP_GUI m_Gui;

		public ISPUpdateTests()
		{
			Directory.CreateDirectory(m_Dir);
			ManualResetEvent shown = new ManualResetEvent(false);
			new Thread(() =>
			{
				m_Gui = new ISP_GUI();
				m_Gui.Shown += (s, e) => shown.Set();
				Application.Run(m_Gui);
			}).Start();
			shown.WaitOne();
		}
		public void Dispose()
		{
			Ui(() => m_Gui.Close());
			if (m_Device != null)
				m_Device.Kill();
			Directory.Delete(m_Dir, true);
		}
		T Ui<T>(Func<T> func)
		{
			return (T)m_Gui.Invoke(func);
		}
		void Ui(Action action)
		{
			m_Gui.Invoke(action);
		}
		string StartDevice()
		{
			string port = Path.Combine(m_Dir, "tty");
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "isp_device.py");
			m_Device = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" \"{port}\" \"{m_Dir}\"") { UseShellExecute = false, RedirectStandardOutput = true });
			// Blocks until the script prints its first line, so the port is not opened before the
			// script is ready.
			m_Device.StandardOutput.ReadLine();
			return port;
		}
		byte[] LoadImage(int bank, int pages)
		{
			byte[] image = new byte[pages * 512];
			// Seeded by bank number, so each bank gets different bytes that repeat from run to
			// run.
			new Random(bank).NextBytes(image);
			string file = Path.Combine(m_Dir, "image" + bank + ".bin");
			File.WriteAllBytes(file, image);
			Ui(() =>
			{
				m_Gui.LoadBank(bank, file);
				m_Gui.m_BankBox[bank].Checked = true;
			});
			return image;
		}
		string Start(string port, string status)
		{
			Ui(() =>
			{
				m_Gui.m_PortBox.Text = port;
				m_Gui.m_StartBn.PerformClick();
			});
			return WaitStatus(status);
		}
		string WaitStatus(string status)
		{
			Stopwatch watch = Stopwatch.StartNew();
			string text;
			// Polls every 20 ms for up to 30 s and returns the last text even without a match, so
			// a failed Assert.Equal shows the actual status.
			while (!(text = Ui(() => m_Gui.m_Status.Text)).Contains(status) && watch.Elapsed.TotalSeconds < 30)
				Thread.Sleep(20);
			return text;
		}

		[Fact]
		public void MainWindowOpensWithStartImage()
		{
			Assert.True(Ui(() => m_Gui.Visible && m_Gui.m_StartBn.Enabled));
			Assert.Equal(Resources.START.Size, Ui(() => m_Gui.m_StartBn.Image.Size));
		}

		[Fact]
		public void EveryNamedBitmapResolves()
		{
			var bitmaps = typeof(Resources).GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Where(prop => prop.PropertyType == typeof(Bitmap));
			// Expects exactly 48 static non-public Bitmap properties, each loading non-null.
			Assert.Equal(48, bitmaps.Count());
			Assert.All(bitmaps, prop => Assert.NotNull(prop.GetValue(null)));
		}

		[Fact]
		public void UpdateWritesSelectedBanksPageByPage()
		{
			string port = StartDevice();
			byte[][] images = { LoadImage(0, 0x41), LoadImage(1, 0x43), LoadImage(2, 0x42) };

			Assert.Equal("Finish!", Start(port, "Finish!"));

			Assert.Equal("Boot loader: ISP-STUB 1.0", Ui(() => m_Gui.m_Version.Text));
			Assert.True(Ui(() => m_Gui.m_Bar.Value == m_Gui.m_Bar.Maximum && m_Gui.m_StartBn.Enabled));
			for (int bank = 0; bank < 3; bank++)
			{
				byte[] flash = File.ReadAllBytes(Path.Combine(m_Dir, "bank" + bank + ".bin"));
				for (int page = 0; page < 128; page++)
				{
					// Bank 0 expects image data in pages below 0x38 and from 0x40 on, banks 1 and
					// 2 only from 0x40; e.g. bank 1 with 0x43 pages has pages 0x40 to 0x42
					// written, and every other page of 128 must read 0xFF.
					bool written = page < images[bank].Length / 512 && (bank == 0 ? page < 0x38 || page >= 0x40 : page >= 0x40);
					byte[] expected = written ? images[bank].Skip(page * 512).Take(512).ToArray() : Enumerable.Repeat((byte)0xFF, 512).ToArray();
					Assert.True(expected.SequenceEqual(flash.Skip(page * 512).Take(512)), "bank " + bank + " page " + page);
				}
			}
		}

		[Fact]
		public void StopDuringUpdate()
		{
			string port = StartDevice();
			LoadImage(0, 0x30);
			// Waits for a status containing "%", so Stop is pressed while writing is under way.
			Start(port, "%");
			Ui(() => m_Gui.m_StopBn.PerformClick());

			Assert.Equal("Stop update processing", WaitStatus("Stop update processing"));
			Assert.True(Ui(() => m_Gui.m_StartBn.Enabled));
			byte[] flash = File.ReadAllBytes(Path.Combine(m_Dir, "bank0.bin"));
			// Page 0x2F, the last of the 0x30-page image, must remain 0xFF after the stop.
			Assert.All(flash.Skip(0x2F * 512).Take(512), b => Assert.Equal(0xFF, b));
		}

		[Theory]
		[InlineData("/dev/ttyNONE", "Fail to open COM port!")]
		[InlineData("/dev/ptmx", "Boot connect failed!")]
		public void PortErrorsAreReported(string port, string status)
		{
			// The first port path does not exist, so opening fails; the second opens but the
			// connect is expected to fail. Both must report within 5 s and re-enable Start.
			LoadImage(0, 1);
			Stopwatch watch = Stopwatch.StartNew();

			Assert.Equal(status, Start(port, status));
			Assert.True(watch.Elapsed.TotalSeconds < 5);
			Assert.True(Ui(() => m_Gui.m_StartBn.Enabled));
		}
	}
}
