/*
 * Talks to a device over I2C through two shared static buffers: each call puts 0xA0, a register
 * byte and any payload in _iicwb, sets _wlen and _rlen, and passes both buffers to
 * IICoperation.IICWriteRead. The DAC, raw-data and log readers use one handshake: write a start
 * value to a control register, poll a status register until it is nonzero, then read the data
 * block from the next register. ReadDataDACVal sets CHANNELNUM, which sizes the ReadRawdata read,
 * so it has to run first. Samples are appended to RAWDATA and LOGDATA, and UpgradeFW writes a
 * firmware image and reads it back to compare. Every method shares the same buffers and lengths,
 * so overlapping calls would overwrite each other's data.
 */
using VALDATEC_Debug_Tool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;


namespace PriteFen
{
    public static class WriteReadDataByIIC
    {
        /// <summary>
        /// The high nibble of the gain byte indexes PGA1 and the low nibble indexes PGA2, and their
        /// product becomes PGA. For example, 0x23 gives PGA1[2]=32 times PGA2[3]=4, which is 128. A
        /// high nibble above 5 or a low nibble above 7 throws, and ReadDataDACVal catches it and
        /// returns false.
        /// </summary>
        static int[] PGA1 = { 1, 16, 32, 64, 128, 256 };
        static int[] PGA2 = { 1, 2, 3, 4, 5, 6, 7, 8 };

        public static int[] DAC;
        public static List<List<int>> RAWDATA = new List<List<int>>();
        public static List<List<int>> LOGDATA = new List<List<int>>();
        public static int CHANNELNUM, DATALENGTH, PGA;
        /// <summary>
        /// DATALENGTH is taken only from the first log status read. Later ReadLogData calls reuse
        /// it, even with another DebugMode.
        /// </summary>
        static bool isDataLengthSet=false;
        /// <summary>
        /// ReadRegister returns _iicrb itself, so the caller's array changes on the next transfer.
        /// </summary>
        static byte[] _iicwb = new byte[256], _iicrb = new byte[256];
        static uint _wlen, _rlen;
        static ushort crc16 = 0;
        /// <summary>
        /// Sends 0xA0 and the register address, then reads readLength bytes into the shared read
        /// buffer.
        /// </summary>
        public static byte[] ReadRegister( byte registerAddress, uint readLength)
        {
            _wlen = 2;
            _rlen = readLength;
            _iicwb[0] = 0xA0;
            _iicwb[1] = registerAddress;
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));
            return _iicrb;
        }


        public static void WriteRegister(byte registerAddress,  uint writeLength, byte[] writeData)
        {
            // writeData must hold at least writeLength bytes; they are copied after the two header
            // bytes.
            _wlen = 2 + writeLength;
            _iicwb[0] = 0xA0;
            _iicwb[1] = registerAddress;
            for (int i=1;i<=writeLength;i++)
            {
                _iicwb[i+1]=writeData[i-1];
            }
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));

        }

        //Download DAC Value
        public static bool ReadDataDACVal()
        {
            bool dataReadComplete = false;
            _iicwb[0] = 0xA0;

            // Writing 0x04 to register 0x86 starts the DAC transfer that the status poll below
            // waits for.
            _iicwb[1] = 0x86;
            _iicwb[2] = 0x04;

            _wlen = 3;

            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));

            try
            {
                // Polls register 0x87 with no timeout. The first nonzero value it returns becomes
                // the byte count of the block read from 0x88.
                do
                {
                    _iicwb[1] = 0x87;
                    _wlen = 2;
                    _rlen = 1;
                    IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));

                } while (_iicrb[0] == 0x00);

                _iicwb[1] = 0x88;
                _wlen = 2;
                _rlen = _iicrb[0];
                IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));

            // Byte 0 holds the gain code and byte 1 holds the channel count. Each DAC value is a
            // little-endian pair at byte 2 plus 4 times the channel, so channel 1 uses bytes 6 and
            // 7.
            PGA = PGA1[_iicrb[0]/16] *PGA2[_iicrb[0]%16];
            CHANNELNUM = _iicrb[1];
            DAC = new int[CHANNELNUM];
                for (int i = 0; i < CHANNELNUM; i++)
                {
                    DAC[i]=MyConvertor.bytetoint(_iicrb[i * 4 + 3] << 8 | _iicrb[i * 4 + 2]);
                }

                dataReadComplete = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return dataReadComplete;

        }
        public static bool ReadRawdata()
        {
            
            bool dataReadComplete = false;
            _iicwb[0] = 0xA0;
            _iicwb[1] = 0x60;
            // Writing 0x10 to register 0x60 requests one raw-data frame.
            _iicwb[2] = 0x10;
            _wlen = 3;

            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));
            try
            {

                do
                {
                    _iicwb[1] = 0x61;
                    _wlen = 2;
                    _rlen = 1;
                    IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));
                } while (_iicrb[0] == 0x00);

                _iicwb[1] = 0x62;

                _wlen = 2;
                // Two bytes per channel plus two CRC bytes. With CHANNELNUM still 0, only the CRC
                // pair is read.
                _rlen = (uint)(CHANNELNUM*2+2);
                IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));
            // The CRC is stored low byte first in the last two bytes. It is checked against a CRC
            // over every byte before it, and on a mismatch nothing is appended.
            crc16= _iicrb[_rlen - 1]; 
            crc16 <<= 8;
            crc16 += _iicrb[_rlen - 2];
            if (crc16 == CRC_Check.calc_crc16(MyConvertor.getaddress(_iicrb), _rlen - 2)) 
            {
                for (int chnum = 0; chnum < CHANNELNUM; chnum++)
                {
                        // Channel lists are created on first use, so RAWDATA[k] keeps one value
                        // per good frame for channel k.
                        if (RAWDATA.Count <= chnum)
                            RAWDATA.Add(new List<int>()); //ADD A NEW CHANNEL
                        RAWDATA[chnum].Add(MyConvertor.bytetoint(_iicrb[chnum * 2 + 1] << 8 | _iicrb[chnum * 2]));
                }
                dataReadComplete = true;
            }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            // Writing 0 to status register 0x61 runs whatever the CRC result was, and also after a
            // caught exception.
            _iicwb[1] = 0x61;
            _iicwb[2] = 0x00;
            _wlen = 3;

            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));

            return dataReadComplete;
        }



        public static bool ReadLogData(byte DebugMode)
        {
            bool dataReadComplete = false;
            _iicwb[0] = 0xA0;
            _iicwb[1] = 0x60;
            // DebugMode is written to 0x60 as the request value, in the same way ReadRawdata
            // writes 0x10.
            _iicwb[2] = DebugMode;
            _wlen = 3;
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));

            do
            {
                _iicwb[1] = 0x61;
                _wlen = 2;
                _rlen = 1;
                IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));
            } while (_iicrb[0] == 0x00);

            if (!isDataLengthSet)
            {
                isDataLengthSet = true;
                // The status byte counts the data bytes plus the two CRC bytes. For example, 18
                // gives (18-2)/2 = 8 values.
                DATALENGTH = (_iicrb[0]-2 )/ 2;
            }
            _iicwb[1] = 0x62;

            _wlen = 2;
            _rlen = (uint)(DATALENGTH * 2 + 2);
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));
            crc16 = _iicrb[_rlen - 1];
            crc16 <<= 8;
            crc16 += _iicrb[_rlen - 2];
            if (crc16 == CRC_Check.calc_crc16(MyConvertor.getaddress(_iicrb), _rlen - 2))
            {
                dataReadComplete = true;
                for (int i=0;i< DATALENGTH; i++)
                {
                    // LOGDATA[i] collects value i from each frame that passes the CRC check.
                    if (LOGDATA.Count <= i)
                        LOGDATA.Add(new List<int>());
                    LOGDATA[i].Add(MyConvertor.bytetoint(_iicrb[i * 2 + 1] << 8 | _iicrb[i * 2]));

                }
            }

            _iicwb[1] = 0x61;
            _iicwb[2] = 0x00;
            _wlen = 3;

            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));

            return dataReadComplete;
        }


        public static bool UpgradeFW(byte[] bytes)
        {
            // 解锁
            _iicwb[0] = 0xA0;
            // Writes the four-byte unlock sequence to offset 0x0000, then waits 2 s before any
            // data is sent.
            _iicwb[1] = 0x00;
            _iicwb[2] = 0x00;
            _iicwb[3] = 0xAA;
            _iicwb[4] = 0x55;
            _iicwb[5] = 0xA5;
            _iicwb[6] = 0x5A;
            _wlen = 7;
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));
            //延时
            Thread.Sleep(2000);

            //进入更新模式，发送地址和数据
            int n = bytes.Length / 128;
            // Each write is 131 bytes: 0xA0, a big-endian offset and 128 data bytes. For example,
            // 300 bytes gives n=2 and q=44, so blocks go to offsets 0, 128 and 256, and the last
            // block is zero-padded.
            int q = bytes.Length % 128;
            _wlen = 131;
            for (int i = 0; i < n; i++)
            {
                _iicwb[1] = (byte)((i * 128) >> 8);
                _iicwb[2] = (byte)(i * 128);
                for (int j = 0; j < 128; j++)
                {
                    _iicwb[j + 3] = bytes[j + i * 128];
                }
                IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));
                Thread.Sleep(30);
                
            }
            // This trailing block is sent even when q is 0, as 128 zero bytes at offset n*128.
            _iicwb[1] = (byte)((n * 128) >> 8);
            _iicwb[2] = (byte)(n * 128);
            for (int j = 0; j < 128; j++)
            {
                if (j<q)
                {
                    _iicwb[j + 3] = bytes[j + n * 128];
                }
                else
                {
                    _iicwb[j + 3]= 0x00;
                }
               
            }
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));

            //延时，等待FLASH操作
            Thread.Sleep(200);

            //读回Flash程序段进行校验
            byte[] _flashRdata = new byte[bytes.Length];
            // The image is read back in 256-byte pages, using a 3-byte write of 0xA0 and the page
            // offset. Each page fills all of _iicrb before it is copied into _flashRdata.
            int m = bytes.Length / 256;
            int b = bytes.Length % 256;
            _wlen= 3;
            _rlen = 0x100;
            for (int i = 0; i < m; i++)
            {
                _iicwb[1] = (byte)((i * 256) >> 8);
                _iicwb[2] = (byte)(i * 256);

                IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));
                Thread.Sleep(10);

                _iicrb.CopyTo(_flashRdata, i * 0x100);

            }
            _iicwb[1] = (byte)((m * 256) >> 8);
            _iicwb[2] = (byte)(m * 256);
            _wlen = 3;
            // The last read takes only the b remaining bytes. The whole read-back is then compared
            // byte for byte with the input, and any difference returns false.
            _rlen = (uint)b;
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), _rlen, MyConvertor.getaddress(_iicrb));
            _iicrb.Take(b).ToArray().CopyTo(_flashRdata, m * 0x100);
            return bytes.SequenceEqual(_flashRdata);

        }
        public static bool UpgradeEnd()
        {
            // Writes a second four-byte sequence to offset 0x0000 and always returns true. It
            // relies on _iicwb[0] still holding 0xA0 from an earlier call.
            _iicwb[1] = 0x00;
            _iicwb[2] = 0x00;
            _iicwb[3] = 0x7E;
            _iicwb[4] = 0xE7;
            _iicwb[5] = 0xEE;
            _iicwb[6] = 0x77;
            _wlen = 7;
            IICoperation.IICWriteRead(0, _wlen, MyConvertor.getaddress(_iicwb), 0, MyConvertor.getaddress(_iicrb));
            return true;
        }

    }
}
