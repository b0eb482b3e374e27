/*
 * Programs up to three selected flash banks of a device over a serial port, and reports progress
 * and status through the GUI object p. Excute reopens the port, calls BootConnect for each
 * selected bank, then sends each 512-byte block as an address command through FlashAddr_Setting
 * followed by the matching BankN_Write. Each exchange sends a command byte and expects the device
 * to echo it back. Any mismatch, or p.AbortFlag, ends the run: the start button is re-enabled and
 * the port is closed. BootConnect must succeed for a bank before its block loop starts.
 */
namespace ExploreISP
{
	public class ISPUpdate
	{
		/// <summary>
		/// Holds the port, bank selections, buffers, lengths and abort flag used here, so it must
		/// be set before Excute runs.
		/// </summary>
		public ISP_GUI p;
		public void Excute()
		{
			byte Bank_Index=0;
			int count=0;
			// Closing an already open port first means OpenPort always starts on a closed port.
			if (p.m_Port.IsOpen())
			{
				p.m_Port.ClosePort();
			}
			if(!p.m_Port.OpenPort())
			{
				p.SetStartBn(true);
				p.SetStatusInfo("Fail to open COM port!");
				p.m_Port.ClosePort();
				return;
			}
			//Bank 0 update
			if(p.BankSelect[0])
			{
				// Integer division counts whole 512-byte blocks only, so an m_Len of 1300 gives
				// count 2 (blocks 0 and 1).
				count = (int)(p.m_Len/512); 
				p.SetProgressBarMaxNum(count);
				p.SetBarValue(0);
				
				p.SetStatusInfo("Bank 0 programming...");
				Bank_Index = 0;
				//To Bootloader 
				if(BootConnect(Bank_Index)!=true)
				{
					p.SetStartBn(true);
					p.SetStatusInfo("Boot connect failed!");
					p.m_Port.ClosePort();					
					return;
				}	
				for(int i=0; i<count; i++)   
				{

					//Break operation
					if(p.AbortFlag)
					{
						p.SetStartBn(true);
						p.SetStatusInfo("Stop update processing");
						p.m_Port.ClosePort();
						return;
					}
					// The middle address byte is i*2 cut to 8 bits, so i = 130 gives 4. Blocks
					// whose byte falls in 112..127 (i 56..63) get no address, no write and no
					// progress update.
					byte temp = (byte)(i*2);
					if(temp>=112 && temp<128)
					{
					}
					else
					{
						//Falsh address setting 
						if(FlashAddr_Setting(0x84,(byte)(i*2),0x00)!=true)
						{
							p.SetStartBn(true);
							p.SetStatusInfo("Set addr failed!");
							p.m_Port.ClosePort();
							return;
						}
						//write flashbuf data into boot flash area
						if(Bank0_Write(i)!=true)
						{
							p.SetStartBn(true);
							p.SetStatusInfo("Write flash failed!");
							p.m_Port.ClosePort();
							return;
						}
						// Integer percentage: with i 5 and count 20 this shows 25%.
						p.SetStatusInfo("Bank 0 programming "+(i*100/count).ToString()+"%...");
						p.SetBarValue(i);
					}
				}
				p.SetStatusInfo("Bank 0 programming 100%...");
				p.SetBarValue(count);
                
			}
			
			//Bank 1 update
			if(p.BankSelect[1])
			{
				count = (int)(p.m_Len1/512);
				p.SetProgressBarMaxNum(count);
				p.SetBarValue(0);
				p.SetStatusInfo("Bank 1 programming...");
				Bank_Index = 1;
				if(BootConnect(Bank_Index)!=true)
				{
					p.SetStartBn(true);
					p.SetStatusInfo("Boot connect failed!");
					p.m_Port.ClosePort();
					return;
				}		
				// Bank 1 starts at block 0x40, the first address byte 0x80, so buffer bytes below
				// 32768 are not sent. A count of 64 or less writes nothing but still reports 100%.
				for(int i=0x40; i<count; i++) 
				{
					if(p.AbortFlag)
					{
						p.SetStartBn(true);
						p.SetStatusInfo("Stop update processing");
						p.m_Port.ClosePort();
						return;
					}
					if(FlashAddr_Setting(0x84,(byte)(i*2),0x00)!=true)
					{
						p.SetStartBn(true);
						p.SetStatusInfo("Set addr failed!");
						p.m_Port.ClosePort();
						return;
					}
					if(Bank1_Write(i)!=true)
					{
						p.SetStartBn(true);
						p.SetStatusInfo("Write flash failed!");
						p.m_Port.ClosePort();
						return;
					}
					p.SetStatusInfo("Bank 1 programming "+(i*100/count).ToString()+"%...");
					p.SetBarValue(i);
				}
				p.SetStatusInfo("Bank 1 programming 100%...");
				p.SetBarValue(count);
                
			}
			
			//Bank 2 update
			if(p.BankSelect[2])
			{
				count = (int)(p.m_Len2/512); 
				p.SetProgressBarMaxNum(count);
				p.SetBarValue(0);
				p.SetStatusInfo("Bank 2 programming...");
				Bank_Index = 2;

				if(BootConnect(Bank_Index)!=true)
				{
					p.SetStartBn(true);
					p.SetStatusInfo("Boot connect failed!");
					p.m_Port.ClosePort();
					return;
				}	
				// Same start at block 0x40 as bank 1, but using bank 2's buffer.
				for(int i=0x40; i<count; i++)  
				{
					if(p.AbortFlag)
					{
						p.SetStartBn(true);
						p.SetStatusInfo("Stop update processing");
						p.m_Port.ClosePort();
						return;
					} 
					if(FlashAddr_Setting(0x84,(byte)(i*2),0x00)!=true)
					{
						p.SetStartBn(true);
						p.SetStatusInfo("Set addr failed!");
						p.m_Port.ClosePort();
						return;
					}
					if(Bank2_Write(i)!=true)
					{
						p.SetStartBn(true);
						p.SetStatusInfo("Write flash failed!");
						p.m_Port.ClosePort();
						return;
					}
					p.SetStatusInfo("Bank 2 programming "+(i*100/count).ToString()+"%...");
					p.SetBarValue(i);
				}
				p.SetStatusInfo("Bank 2 programming 100%...");
				p.SetBarValue(count);
                
			}
			

			// Reached only after every selected bank finished without error or abort.
			p.SetStartBn(true);
			p.SetStatusInfo("Finish!");
			p.m_Port.ClosePort();
		}
		//To Boot
		bool BootConnect(byte Bank_Index)
		{
			// The first selected bank becomes Cur_Index, and only the call for that bank performs
			// the handshake and version read. Every call then selects its bank with 0x83.
			byte [] rxbuf = new byte [20];
			byte [] txbuf = new byte [5];
			byte Cur_Index=0;
			
			if(p.BankSelect[0])	Cur_Index=0;
			else if(p.BankSelect[1])	Cur_Index=1;
			else	Cur_Index=2;
			
			//To Download Code
			if(Bank_Index==Cur_Index)
			{
				txbuf[0] = 0x81;
				p.m_Port.ClearReadBuf();
				p.m_Port.SendData(txbuf,0,1);
				// Polls up to ten times at 10 ms for the echo, then reads whether or not a byte
				// arrived.
				for(int i=0; i<10; i++)
				{
					System.Threading.Thread.Sleep(10);
					if (p.m_Port.GetReadBufferNum >=1)
						break;
				}
				p.m_Port.ReadData(rxbuf,0,1);
				// A missing or wrong echo gets one resend of 0x81 before giving up.
				if(rxbuf[0]!=0x81)
				{
					p.m_Port.ClearReadBuf();
					p.m_Port.SendData(txbuf,0,1);
					for(int i=0; i<10; i++)
					{
						System.Threading.Thread.Sleep(10);
						if (p.m_Port.GetReadBufferNum >=1)
							break;
					}
					p.m_Port.ReadData(rxbuf,0,1);
					if(rxbuf[0]!=0x81)
					{
						return false;
					}
				}				
				txbuf[0] = 0x87;
				p.m_Port.SendData(txbuf,0,1);
				for(int i=0; i<10; i++)
				{
					System.Threading.Thread.Sleep(10);
					// Waits for 14 bytes: the 0x87 echo, a type byte and 12 info bytes.
					if (p.m_Port.GetReadBufferNum >=14)
						break;
				}
				p.m_Port.ReadData(rxbuf,0,1);
				if(rxbuf[0]!=0x87)
				{
					return false;
				}
				p.m_Port.ReadData(rxbuf,0,1);
				if(rxbuf[0]!=0x0B && rxbuf[0]!=0x0C)
				{
					return false;
				}			
				p.m_Port.ReadData(rxbuf,0,12);
				rxbuf[12] = 0;
				// All 20 buffer bytes are decoded, so the text is the 12 info bytes followed by
				// eight NUL characters.
				string strInfo = System.Text.Encoding.Default.GetString(rxbuf);
				p.SetVersionInfo(strInfo);
			}
			txbuf[0] = 0x83;
			txbuf[1] = Bank_Index;
			p.m_Port.SendData(txbuf,0,2);
			// A fixed 50 ms wait with no polling before reading the two-byte echo of command and
			// bank index.
			System.Threading.Thread.Sleep(50);
			p.m_Port.ReadData(rxbuf,0,2);
			if(rxbuf[0]!=0x83 || rxbuf[1]!=Bank_Index)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Success needs 0x84 first in the reply, plus echoes of the middle and low bytes. The sent
		/// first byte is never compared, and every caller passes 0x84.
		/// </summary>
		bool FlashAddr_Setting(byte H_Addr, byte M_Addr,byte L_Addr)
		{
			byte [] rxbuf = new byte [5];
			byte [] txbuf = new byte [3];
			txbuf[0] = H_Addr;
			txbuf[1] = M_Addr;
			txbuf[2] = L_Addr;

			p.m_Port.SendData(txbuf,0,3);
			for(int i=0; i<10; i++)
			{
				// Up to ten 30 ms waits for the three-byte reply.
				System.Threading.Thread.Sleep(30);
				if (p.m_Port.GetReadBufferNum >=3)
					break;
			}
			p.m_Port.ReadData(rxbuf,0,3);
			if(rxbuf[0]!=0x84 || rxbuf[1]!=txbuf[1] || rxbuf[2]!=txbuf[2])
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sends 0x86 and needs it echoed, then sends 512 bytes of m_pBuf_Analysis from index*512
		/// (index 3 covers bytes 1536 to 2047). It needs 0x5A back after the block.
		/// </summary>
		bool Bank0_Write(int index)
		{
			byte [] rxbuf = new byte [2];
			byte [] txbuf = new byte [2];
	
			txbuf[0] = 0x86;
			p.m_Port.SendData(txbuf,0,0x01);
			// This first poll checks before sleeping and waits only 1 ms per try, unlike the 10 ms
			// polls of the other banks.
			for(int i=0; i<10; i++)
			{
				if (p.m_Port.GetReadBufferNum >=1)
					break;
				System.Threading.Thread.Sleep(1);
			}
			p.m_Port.ReadData(rxbuf,0,1);
			if(rxbuf[0]!=0x86)
			{
				return false;
			}
			p.m_Port.SendData(p.m_pBuf_Analysis,index*512,512);
			for(int i=0; i<10; i++)
			{
				System.Threading.Thread.Sleep(10);
				if (p.m_Port.GetReadBufferNum >=1)
					break;
			}
			p.m_Port.ReadData(rxbuf,0,1);
			if(rxbuf[0]!=0x5A)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same exchange as Bank0_Write, reading from m_pBuf_Analysis1.
		/// </summary>
		bool Bank1_Write(int index)
		{
			byte [] rxbuf = new byte [2];
			byte [] txbuf = new byte [2];
	
			txbuf[0] = 0x86;
			p.m_Port.SendData(txbuf,0,0x01);
			for(int i=0; i<10; i++)
			{
				System.Threading.Thread.Sleep(10);
				if (p.m_Port.GetReadBufferNum >=1)
					break;
			}
			p.m_Port.ReadData(rxbuf,0,1);
			if(rxbuf[0]!=0x86)
			{
				return false;
			}
			p.m_Port.SendData(p.m_pBuf_Analysis1,index*512,512);
			for(int i=0; i<10; i++)
			{
				System.Threading.Thread.Sleep(10);
				if (p.m_Port.GetReadBufferNum >=1)
					break;
			}
			p.m_Port.ReadData(rxbuf,0,1);
			if(rxbuf[0]!=0x5A)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same exchange as Bank0_Write, reading from m_pBuf_Analysis2.
		/// </summary>
		bool Bank2_Write(int index)
		{
			byte [] rxbuf = new byte [2];
			byte [] txbuf = new byte [2];
	
			txbuf[0] = 0x86;
			p.m_Port.SendData(txbuf,0,0x01);
			for(int i=0; i<10; i++)
			{
				System.Threading.Thread.Sleep(10);
				if (p.m_Port.GetReadBufferNum >=1)
					break;
			}
			p.m_Port.ReadData(rxbuf,0,1);
			if(rxbuf[0]!=0x86)
			{
				return false;
			}
			p.m_Port.SendData(p.m_pBuf_Analysis2,index*512,512);
			for(int i=0; i<10; i++)
			{
				System.Threading.Thread.Sleep(10);
				if (p.m_Port.GetReadBufferNum >=1)
					break;
			}
			p.m_Port.ReadData(rxbuf,0,1);
			if(rxbuf[0]!=0x5A)
			{
				return false;
			}
			return true;
		}
	}
}
