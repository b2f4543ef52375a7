/*
 * Drives a weighing scale over a serial port, with subclasses supplying GetResult and overriding
 * the command hooks, which do nothing here. Setting falls back to a default of 9600 baud, 8 data
 * bits, one stop bit and no parity when none is assigned. InitMyScale or OpenMyScale build the
 * SerialPort from Setting, OpenMyScale opens it and resets m_result, and CloseMyScale or Dispose
 * close it. IsOpened is a flag kept alongside the port, not read from it.
 */
using System; 
using System.Linq; 
using System.Text; 
using System.Threading;
using System.IO.Ports;



namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
	public abstract class ComWeightScaleBase : IComWeightScale, IDisposable
	{
		public abstract WeightResult GetResult();

		public virtual bool IsOpened
		{
			get
			{
				return this.m_isOpened;
			}
			set
			{
				this.m_isOpened = value;
			}
		}

		public virtual string ScaleRemark
		{
			get
			{
				return this.m_scaleRemark;
			}
			set
			{
				this.m_scaleRemark = value;
			}
		}

		public ComWeightScaleSetting Setting
		{
			get
			{
				// The default object itself is stored on first read, so later edits to Setting's
				// fields change that same instance.
				if (this.m_setting == null)
				{
					this.m_setting = this.defualiDefaultSetting;
				}
				return this.m_setting;
			}
			set
			{
				this.m_setting = value;
			}
		}

		public virtual ComWeightScaleSetting defualiDefaultSetting
		{
			get
			{
				return this.m_defaultSetting;
			}
		}

		public virtual void InitMyScale()
		{
		
			// Exceptions from closing the old port are swallowed so a new port is still built; the
			// new port is not opened here.
			try
			{
				if(this.m_serialPort !=null && this.m_serialPort.IsOpen)
				{
					this.m_serialPort.Close();
				}
			}catch{}

			this.m_serialPort = new SerialPort(this.Setting.Com,Setting.BaudRate,this.Setting.Parity,this.Setting.DataLength,this.Setting.StopLength);
		

		
		}

		public virtual void OpenMyScale()
		{
			// A port already built by InitMyScale is reused, so a Setting change after that needs
			// InitMyScale again to take effect.
			if (this.m_serialPort == null)
			{
				this.m_serialPort = new SerialPort(this.Setting.Com, this.Setting.BaudRate, this.Setting.Parity, this.Setting.DataLength, this.Setting.StopLength);
			}

			if (this.m_serialPort != null && !this.m_serialPort.IsOpen)
			{
				try
				{
					this.m_serialPort.Open();
					this.IsOpened = true;

				}
				catch
				{
					// The flag is cleared and the exception rethrown, so m_result is left as it
					// was.
					this.IsOpened = false;
					throw ;
				}
			}
			
			this.m_result = new WeightResult();
		}

		public virtual void CloseMyScale()
		{
			this.IsOpened = false;
			
			if (this.m_serialPort!=null )
			{

				if(this.m_serialPort.IsOpen)
				{
					this.m_serialPort.Close();
				}

			}
		}

		public virtual void SendPrice(decimal decPrice)
		{
		}

		public virtual void OpenCashBox()
		{
		}

		public virtual void Zero()
		{
		}

		public virtual void Tare()
		{
		}

		public virtual void PreTare()
		{
		}

		public virtual void CleanTare()
		{
		}

		public virtual void Dispose()
		{
                this.IsOpened = false;
				if(m_serialPort !=null && m_serialPort.IsOpen)
				{
					m_serialPort.Close();
				}
		}

		protected ComWeightScaleBase()
		{
			this.m_result = new WeightResult();
			this.m_defaultSetting = new ComWeightScaleSetting
			{
				BaudRate = 9600,
				DataLength = 8,
				StopLength = StopBits.One,
				Parity = Parity.None
			};
		}

		public string StringToHex(string strMessage)
		{

			string result = string.Empty;
			byte[] data = Encoding.Default.GetBytes(strMessage);
			foreach (byte b in data)
			{
				// "X" drops leading zeros, so bytes 0x0A and 0x41 give "A41" and the text cannot
				// be split back into bytes.
				result = result + b.ToString("X");
			}
			return result;
		}

		public string BytesToString(byte[] result)
		{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < result.Length; i++)
				{
					byte data = result[i];
					// Decimal values are joined with no separator, so {1, 23} and {12, 3} both
					// give "123".
					sb.Append(data.ToString());
				}
				return sb.ToString();
		}

		protected virtual void SendDataToScale(byte[] buffer)
		{
			// Writes are skipped silently when the port is closed; m_serialPort must already
			// exist, so InitMyScale or OpenMyScale has to run first.
			if (this.m_serialPort.IsOpen)
			{
				this.m_serialPort.Write(buffer, 0, buffer.Length);
				// Blocks the calling thread for SleepTime after each write.
				Thread.Sleep(this.Setting.SleepTime);
			}
		}

		protected virtual void SendDataToScale(string strData)
		{
			if (this.m_serialPort.IsOpen)
			{
				this.m_serialPort.Write(strData);
				Thread.Sleep(this.Setting.SleepTime);
			}
		}

		protected WeightResult m_result;

		private ComWeightScaleSetting m_setting;

		private ComWeightScaleSetting m_defaultSetting;

		protected SerialPort m_serialPort;

		/// <summary>
		/// Lookup of the scale's protected strings; that table is not part of the source, so the text is returned as written.
		/// </summary>
		protected string J(string str)
		{
			return str;
		}

		private bool m_isOpened;

		private string m_scaleRemark;
	}
}
