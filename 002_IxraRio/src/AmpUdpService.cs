using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;


namespace IxraRio
{
    public class AmpUdpService
    {

        /*
        This library wraps the UDP communications for a
        RSNAEC amplifier... Version 3 firmware of the FLD.o
        ( FLD.xo v3 ) amplifier.
        Per the documentation, IP and port are sent in two bytes.
        
        Documentation refers to command IDs, we refer to these as "OpCodes".        
        */

        private static HashSet<byte> validOpCodes = new HashSet<byte> { 0x20,0x22,0x24,0x26,0x30,0x32,0x34,0x36,0x40,0x42,0x44,0x46,0x50,0x52,0x54 };
        private static HashSet<byte> oneByteOpCodes = new HashSet<byte> { 0x22,0x24,0x32,0x34,0x42,0x44 };
        private static HashSet<byte> twoByteOpCodes = new HashSet<byte> { 0x20,0x26,0x30,0x36,0x40,0x46,0x50,0x52,0x54 };


        private static int OFFSET_IP = 0;
        private static int OFFSET_PORT = OFFSET_IP + 1;
        private static int OFFSET_OPCODE = OFFSET_PORT + 1;
        private static int OFFSET_CHANNEL = OFFSET_OPCODE + 1;
        private static int OFFSET_VALUE = OFFSET_CHANNEL + 1;
        private static int LAST_OFFSET = OFFSET_VALUE;


        protected string ipAddress;
        protected int port;

        public void InitializeService( string ipAddressInput, int portInput )
        {
            this.ipAddress = ipAddressInput;
            this.port = portInput;
        }


        public void SetVolumeIn(byte channel, byte level)
        {
            SendCommand(0x20, channel, level);
        }

        public void IncrementVolumeIn(byte channel)
        {
            // The 0 is never transmitted because 0x22 builds a 7-byte frame.
            SendCommand(0x22, channel, 0);
        }

        public void DecrementVolumeIn(byte channel)
        {
            SendCommand(0x24, channel, 0);
        }

        public void muteVolumeIn(byte channel, byte value)
        {
            SendCommand(0x26, channel, value);
        }



        public void SetVolumeOut(byte channel, byte level)
        {
            SendCommand(0x30, channel, level);
        }
        public void IncrementVolumeOut(byte channel)
        {
            SendCommand(0x32, channel, 0);
        }

        public void DecrementVolumeOut(byte channel)
        {
            SendCommand(0x34, channel, 0);
        }

        public void muteVolumeOut(byte channel)
        {
            // 0x36 builds an 8-byte frame, so this 0 is sent as the volume byte.
            SendCommand(0x36, channel, 0);
        }


        // Protocol portion of the specification take us to formatting a 7 or 8 byte
        // array using the version number, opcode, channel and/or volume.
        //
        // These arrays are then sent via UDP to the IP address and port
        // using a UdpClient.

        protected void SendCommand(byte opCode, byte channel, byte volume)
        {
            byte formatVersion = 1;

            UdpClient client = new UdpClient();
            // IPAddress.Parse throws here if InitializeService was not called first or was given
            // an invalid address.
            IPEndPoint ep = new IPEndPoint( IPAddress.Parse(this.ipAddress ), port );

            // Only opcodes in twoByteOpCodes get the 8-byte frame that carries the volume byte.
            // Every other opcode, including ones in neither set, gets the 7-byte frame, and the
            // volume argument is dropped.
            if (twoByteOpCodes.Contains(opCode)) { formatVersion = 2; }

            // The frame is AA 55 header, opcode, format version, channel, optional volume, then 5A
            // A5 trailer. For example, SetVolumeIn(3, 40) sends AA 55 20 02 03 28 5A A5.
            byte[] send_buffer = formatVersion == 1 ?
                new byte[7] { 0xAA, 0x55, opCode, formatVersion, channel, 0x5a, 0xa5 } :
                new byte[8] { 0xAA, 0x55, opCode, formatVersion, channel, volume, 0x5a, 0xa5 };

            client.SendAsync(send_buffer, send_buffer.Length, ep);
        }


    }


}
