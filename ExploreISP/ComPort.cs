/*
 * Wraps one SerialPort fixed at 115200 baud, 8 data bits, no parity, one stop bit and a 500 ms
 * read timeout. PortName must be set before OpenPort, which turns any open failure into a false
 * return instead of an exception.
 */
using System;
using System.IO.Ports;

namespace ExploreISP
{
	public class ComPort
	{
		SerialPort m_Serial = new SerialPort("COM1", 115200, Parity.None, 8, StopBits.One) { ReadTimeout = 500 };
		public string PortName;

		public bool OpenPort()
		{
			try
			{
				m_Serial.PortName = PortName;
				m_Serial.Open();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		public void ClosePort()
		{
			m_Serial.Close();
		}
		public bool IsOpen()
		{
			return m_Serial.IsOpen;
		}
		public void ClearReadBuf()
		{
			m_Serial.DiscardInBuffer();
		}
		public void SendData(byte[] buf, int offset, int count)
		{
			m_Serial.Write(buf, offset, count);
		}
		public int GetReadBufferNum
		{
			get { return m_Serial.BytesToRead; }
		}
		//Reads count bytes; a silent device ends it after the read timeout
		public void ReadData(byte[] buf, int offset, int count)
		{
			try
			{
				while (count > 0)
				{
					// Read may return fewer bytes than asked, so offset moves forward and count
					// shrinks until all arrive; on timeout the bytes already read stay in buf.
					int n = m_Serial.Read(buf, offset, count);
					offset += n;
					count -= n;
				}
			}
			catch (TimeoutException)
			{
			}
		}
	}
}
