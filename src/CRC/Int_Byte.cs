namespace CRC
{
	public class Int_Byte
	{

        uint _intVal;
        public uint i 
        {
            get {return _intVal;}
            // Stores the value and caches its lowest two bytes; higher bits are dropped, so
            // 0x1234ABCD gives b0 = 0xCD and b1 = 0xAB.
            set 
            {
                _intVal= value;
                _ch[0]=(byte)_intVal;
                _ch[1]=(byte)(_intVal>>8);
            }
        }

        /// <summary>
        /// Both bytes stay 0 until i is first set.
        /// </summary>
        public byte b0 {get {return _ch[0];}}
        public byte b1 {get {return _ch[1];}}
        byte[] _ch = new byte[2];

	}
}
