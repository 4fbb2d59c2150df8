// The serial port the program drives. Mono's SerialPort throws NotImplementedException from the
// ReceivedBytesThreshold setter, which com_read, com_write, rtu_read, rtu_write and ascii_read set
// before every transfer; the value only drives the DataReceived event, which this program never
// uses, so here it is kept as a plain value.
using System.IO.Ports;

namespace priroza
{
	public class LineSerialPort : SerialPort
	{
		public LineSerialPort( System.ComponentModel.IContainer container )
		{
			container.Add( this );
		}

		public new int ReceivedBytesThreshold { get; set; } = 1;
	}
}
