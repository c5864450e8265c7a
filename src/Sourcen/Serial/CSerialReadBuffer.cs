/*
 * Collects received serial characters in a StringBuilder and validates one complete frame in
 * either of two formats. CheckProtocol_FAS expects STX, printable content, ETX and two hex digits
 * of a block check formed by XOR-ing each character plus its position. CheckProtocol_FTL expects
 * STX, a type character, content, ETX and four hex digits of a CRC-16 over everything before them.
 * On success each check strips the framing in place, so ToString then returns only the content.
 * The buffer should therefore hold exactly one frame, be checked once, and be cleared before the
 * next frame. The static helpers convert between hex characters and nibble values.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using log4net;
using N_ConverterMethods;

namespace EMIS4_Configurator.Sourcen.Serial
{
	public class CSerialReadBuffer
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		public enum ETelegramError
		{
			NO_TELEGRAM_ERROR = 0,
			TELEGRAM_TO_LONG,
			NO_STX_AT_BEGINN,
			NO_ETX_AT_END,
			WRONG_BBC1_FORMAT,
			WRONG_BBC2_FORMAT,
			WRONG_CHAR_FORMAT,
			WRONG_BBC,
			WRONG_CRC16,
			NO_VALID_TYPE_CHAR
		}

		/// <summary>
		/// Type character of the last FTL frame that passed its CRC and had a known type. It keeps
		/// that value until the next such frame.
		/// </summary>
		private char _chTypeDef;
		public String strTypeDef
		{
			get { return (_chTypeDef.ToString()); }
		}

		private StringBuilder _strReadProtocolBuffer;

		public CSerialReadBuffer()
		{
			_strReadProtocolBuffer = new StringBuilder();
			ClearBuffer();
		}

		public void ClearBuffer()
		{
			_strReadProtocolBuffer.Remove(0, _strReadProtocolBuffer.Length);
			return;
		}

		/// <summary>
		/// Starts a new frame that already contains its first character.
		/// </summary>
		public void ClearBuffer(CSerialPorts.ASCII eFirstChar)
		{
			ClearBuffer();
			AppendToBuffer(eFirstChar);
			return;
		}

		public void AppendToBuffer(char cNewChar)
		{
			_strReadProtocolBuffer.Append(cNewChar);
			return;
		}

		public void AppendToBuffer(CSerialPorts.ASCII eChar)
		{
			// The cast through byte keeps only the low 8 bits of the enum value.
			_strReadProtocolBuffer.Append((char)(byte)eChar);
			return;
		}


		public ETelegramError CheckProtocol_FAS()
		{
			if (_strReadProtocolBuffer[0] != (char)CSerialPorts.ASCII._STX)
			{
				return (ETelegramError.NO_STX_AT_BEGINN);
			}

			int iTelegramLength = _strReadProtocolBuffer.Length;

			// The limit of 400 counts STX, ETX and the check digits as well as the content.
			if (iTelegramLength >= 400)
			{
				return (ETelegramError.TELEGRAM_TO_LONG);
			}

			char chBBC1, chBBC2;
			byte byBBC = (byte)CSerialPorts.ASCII._STX;

			int iLimit;

			// Example: for STX 'A' ETX, the check starts at 0x02. At position 1, 'A' (0x41) + 1 =
			// 0x42, and the XOR gives 0x40. ETX at position 2 adds 0x03 + 2 = 0x05, and the XOR
			// gives 0x45, so the frame must end with "45".
			for (iLimit = 1; iLimit < iTelegramLength && _strReadProtocolBuffer[iLimit] != (char)CSerialPorts.ASCII._ETX; iLimit++)
			{
				// Besides ASCII 32 to 127, the degree sign is also accepted.
				if (!IsPrint(_strReadProtocolBuffer[iLimit]) && _strReadProtocolBuffer[iLimit] != '°')
				{
					return (ETelegramError.WRONG_CHAR_FORMAT);
				}
				byBBC ^= (byte)((byte)_strReadProtocolBuffer[iLimit] + LowByteOfInteger(iLimit));
			}

			//letztes zu errechnendes Zeichen = ETX
			byBBC ^= (byte)((byte)_strReadProtocolBuffer[iLimit] + LowByteOfInteger(iLimit));

			iLimit++;
			// The two characters after ETX form the check value, high digit first. Lower-case hex
			// digits are accepted here.
			chBBC1 = _strReadProtocolBuffer[iLimit];
			if (!IsHexDigit(chBBC1))
			{
				return (ETelegramError.WRONG_BBC1_FORMAT);
			}

			iLimit++;
			chBBC2 = _strReadProtocolBuffer[iLimit];
			if (!IsHexDigit(chBBC2))
			{
				return (ETelegramError.WRONG_BBC2_FORMAT);
			}

			Byte byBBC1 = ByteOfCharacter(chBBC1);
			Byte byBBC2 = ByteOfCharacter(chBBC2);

			if ((byBBC1 << 4) + byBBC2 != byBBC)
			{
				return (ETelegramError.WRONG_BBC);
			}

			//STX entfernen
			_strReadProtocolBuffer.Remove(0, 1);
			//ETX-Datalink-Prüfsumme löschen
			_strReadProtocolBuffer.Remove(iLimit - 3, 3);

			// Removing STX shifts every character left by one. Remove(iLimit - 3, 3) above
			// therefore deleted ETX and both check digits, leaving only the content.
			return (ETelegramError.NO_TELEGRAM_ERROR);
		}


		public ETelegramError CheckProtocol_FTL()
		{
			int iTelegramLength = _strReadProtocolBuffer.Length;

			// The limit of 255 applies to the whole frame, including STX, the type character, ETX
			// and the CRC digits.
			if (iTelegramLength >= 255)
			{
				return (ETelegramError.TELEGRAM_TO_LONG);
			}

			if (_strReadProtocolBuffer[0] != (char)CSerialPorts.ASCII._STX)
			{
				return (ETelegramError.NO_STX_AT_BEGINN);
			}


			// Content runs from index 2, after STX and the type, to just before ETX at Length-5.
			// Control characters below 0x20 are rejected.
			for (int i = 2; i < iTelegramLength - 5; i++)
			{
				if (InvalidContentChar_FTL(_strReadProtocolBuffer[i]))
				{
					return (ETelegramError.WRONG_CHAR_FORMAT);
				}
			}

			if (_strReadProtocolBuffer[iTelegramLength - 5] != (char)CSerialPorts.ASCII._ETX)
			{
				return (ETelegramError.NO_ETX_AT_END);
			}

			char chCRC1, chCRC2, chCRC3, chCRC4;

			chCRC1 = _strReadProtocolBuffer[iTelegramLength - 4];
			// The first CRC digit must be upper-case, while the other three also accept
			// lower-case.
			if (!IsCapitalHexNumber(chCRC1))
			{
				return (ETelegramError.WRONG_CRC16);
			}

			chCRC2 = _strReadProtocolBuffer[iTelegramLength - 3];
			if (!IsHexNumber(chCRC2))
			{
				return (ETelegramError.WRONG_CRC16);
			}

			chCRC3 = _strReadProtocolBuffer[iTelegramLength - 2];
			if (!IsHexNumber(chCRC3))
			{
				return (ETelegramError.WRONG_CRC16);
			}

			chCRC4 = _strReadProtocolBuffer[iTelegramLength - 1];
			if (!IsHexNumber(chCRC4))
			{
				return (ETelegramError.WRONG_CRC16);
			}

			// The CRC covers STX through ETX, meaning everything except the four digits. In a
			// 10-character frame: STX is at 0, the type at 1, content at 2 to 4, ETX at 5, and the
			// CRC at 6 to 9.
			ushort wCRC16 = Build_CRC16(_strReadProtocolBuffer.ToString(), iTelegramLength - 4);

			// The digits are read most significant first, so "1A2F" gives 0x1A2F.
			if ((HexNumberOfASCII(chCRC1) << 12) +
			    (HexNumberOfASCII(chCRC2) << 8) +
			    (HexNumberOfASCII(chCRC3) << 4) +
			    (HexNumberOfASCII(chCRC4)) != wCRC16)
			{
				return (ETelegramError.WRONG_CRC16);
			}

			char chTypeDef;
			chTypeDef = _strReadProtocolBuffer[1];

			switch (chTypeDef)
			{
				case 'a':               //response/status (ACK)
				case 'c':               //select channel (ACK)
				case 'e':               //error  (ACK)
				case 'i':               //initialize (ENQ/RCK)
				case 'l':               //load content (STX)
				case 'n':               //load configuration (STX)
				case 'p':               //parameter frame - read data frame (STX)
				case 'r':               //read frame - read a configuration (STX)
				case 's':               //store frame - write a configuration (STX)
				case 't':               //send data - write data  (STX)
				case 'v':               //verify content  (ACK)

					_chTypeDef = chTypeDef;
					// After STX and the type are removed, ETX moves from Length-5 to Length-7.
					// Remove(Length-7, 5) then takes ETX and the four CRC digits. A 10-character
					// frame is left with its 3 content characters.
					_strReadProtocolBuffer.Remove(0, 2);
					//ETX-Frame-Prüfsumme löschen
					_strReadProtocolBuffer.Remove(iTelegramLength - 7, 5);
					return (ETelegramError.NO_TELEGRAM_ERROR);

				default:
					// Unknown types are stripped the same way, so ToString still returns the
					// content, but _chTypeDef keeps its previous value.
					log.Debug("SerialReadBuffer - NO_VALID_TYPE_CHAR. Type = " + _strReadProtocolBuffer[1].ToString());
					_strReadProtocolBuffer.Remove(0, 2);
					//ETX-Frame-Prüfsumme löschen
					_strReadProtocolBuffer.Remove(iTelegramLength - 7, 5);
					return (ETelegramError.NO_VALID_TYPE_CHAR);
			}
		}


		//returns the lower byte of an integer
		public static byte LowByteOfInteger(int iValue)
		{
			// The FAS check uses this, so positions above 255 wrap around. For example, 300 gives
			// 44.
			return ((byte)(iValue & 0x00FF));
		}


		//Builds from a byte with two Hex-Numbers the left-sided asc-Number
		public static byte ASCII_High(byte byHexDezByte)
		{
			// Example: 0xA7 gives 10 + 55 = 'A' here, and ASCII_Low gives 7 + 48 = '7'. Output is
			// always upper-case.
			byHexDezByte &= 0xF0;
			byHexDezByte >>= 4;
			if (byHexDezByte <= 9)
			{
				return ((byte)(byHexDezByte + 48));
			}
			else
			{
				return ((byte)(byHexDezByte + 55));
			}
		}


		//Builds from a byte with two Hex-Numbers the right-sided asc-Number
		public static byte ASCII_Low(byte byHexDezByte)
		{
			byHexDezByte &= 0x0F;

			if (byHexDezByte <= 9)
			{
				return ((byte)(byHexDezByte + 48));
			}
			else
			{
				return ((byte)(byHexDezByte + 55));
			}
		}


		override public String ToString()
		{
			return _strReadProtocolBuffer.ToString();
		}

		public static bool IsHexDigit(char chChar)
		{
			if (chChar >= '0' && chChar <= '9')
			{
				return true;
			}
			if (chChar >= 'A' && chChar <= 'F')
			{
				return true;
			}
			if (chChar >= 'a' && chChar <= 'f')
			{
				return true;
			}
			return false;
		}

		public static byte ByteOfCharacter(char chChar)
		{
			if (!IsHexDigit(chChar))
			{
				// Returns 255 for any non-hex character, so callers must check with IsHexDigit
				// first.
				return (255);
			}

			// Example with 'c': 99 - 48 = 51. That is above 9, so subtract 7 to get 44. That is
			// above 15, so subtract 32 to get 12.
			Byte byChar = ((Byte)(chChar - '0'));
			if (byChar > '9' - '0')
			{
				byChar = (Byte)(byChar - ('A' - '9' - 1));
			}
			if (byChar > 15)
			{
				byChar -= (Byte)('a' - 'A');
			}
			return (byChar);
		}

		public static bool IsPrint(char chChar)
		{
			// Only characters 32 to 127 count as printable.
			if (chChar < ' ')
			{
				return (false);
			}
			if (chChar > (char)127)
			{
				return (false);
			}

			return (true);
		}


		//Is HexNumber true/false - <byte> as paramter
		public static bool IsHexNumber(byte byASCII)
		{
			return IsHexNumber((char)byASCII);
		}


		// Is chASCIIChar a hexadecimal number and capitalized
		public static bool IsCapitalHexNumber(char chASCIIChar)
		{
			if (chASCIIChar >= '0' && chASCIIChar <= '9')
			{
				return true;
			}
			if (chASCIIChar >= 'A' && chASCIIChar <= 'F')
			{
				return true;
			}
			return false;
		}


		//Is HexNumber true/false - <char> as parameter
		public static bool IsHexNumber(char chASCIIChar)
		{
			if (chASCIIChar >= '0' && chASCIIChar <= '9')
			{
				return true;
			}
			if (chASCIIChar >= 'A' && chASCIIChar <= 'F')
			{
				return true;
			}
			if (chASCIIChar >= 'a' && chASCIIChar <= 'f')
			{
				return true;
			}
			return false;
		}


		//eine Zahl in ASCII-Code (HEX) kommt rein, die gleiche Zahl im BIN-Code kommt raus (0..F)
		public static byte HexNumberOfASCII(char chASCIIChar)
		{
			if (!IsHexNumber(chASCIIChar))
			{
				return (255);
			}

			// Uses the same arithmetic as ByteOfCharacter, for example 'F' gives 70 - 48 - 7 = 15.
			byte byHexNumber = ((Byte)(chASCIIChar - '0'));

			if (byHexNumber > '9' - '0')
			{
				byHexNumber = (Byte) (byHexNumber - ('A' - '9' - 1));
			}

			if (byHexNumber > 15)
			{
				byHexNumber -= ((Byte)('a' - 'A'));
			}

			return (byHexNumber);
		}


		public static byte ASCIIByteOfHexByteNumber(byte byHexNumber)
		{
			// Values above 15 keep only the low nibble. For example, 0x3C becomes 12, which maps
			// to 60, then to 67, which is 'C'.
			if (byHexNumber > 15)
			{
				byHexNumber &= 0x0F;
			}
			Byte byASCII = ((Byte)(byHexNumber + '0'));
			if (byASCII > '9')
			{
				byASCII = (Byte) (byASCII + ('A' - '9' - 1));
			}
			return (byASCII);
		}

		public static char CharOfHexByteNumber(byte byHexNumber)
		{
			if (byHexNumber > 15)
			{
				byHexNumber &= 0x0F;
			}


			char chASCII = ((char)(byHexNumber + '0'));
			if (chASCII > '9')
			{
				chASCII = (char)(chASCII + ('A' - '9' - 1));
			}

			return (chASCII);
		}


		public static bool InvalidContentChar_FTL(char chFrameChar)
		{
			//	mit 0x20 (LSP-Zeichen) beginnende Zeichen sind gestattet

			if (IsLSSpc(chFrameChar))
			{
				// true means invalid. Any control character, including STX or ETX inside the
				// content, fails the frame.
				return (true);
			}
			return (false);
		}


		public static UInt16 Build_CRC16(String strPreparedFrame, int iBuildLength)
		{

			// The string is converted through CConverterMethods.StringToByteArray, and the first
			// iBuildLength bytes are hashed.
			return (Build_CRC16(CConverterMethods.StringToByteArray(strPreparedFrame), iBuildLength));
		}

		private static UInt16 Build_CRC16(Byte[] abyPreparedFrame, int iBuildLength)
		{
			// CRC by example: https://www.mikrocontroller.net/articles/CRC-Tutorial

			ushort wPoly = 0xA001;  // reversed polynomial 0x8005

			// A length beyond the array is clamped, so the whole array is hashed.
			if (iBuildLength > abyPreparedFrame.Length)
			{
				iBuildLength = abyPreparedFrame.Length;
			}

			// A start value of 0xFFFF, the reflected polynomial 0xA001, LSB-first processing and
			// no final XOR match the CRC-16/MODBUS variant.
			ushort CRC = 0xFFFF;
			for (int j = 0; j < iBuildLength; j++)
			{
				CRC ^= abyPreparedFrame[j];
				for (int i = 1; i <= 8; i++)
				{
					// For each of the 8 bits: if the low bit is set, shift right and XOR with the
					// polynomial. Otherwise only shift.
					if ((CRC & 1) != 0)
					{
						CRC = (ushort)(wPoly ^ (CRC >> 1));
					}
					else
					{
						CRC >>= 1;
					}
				}
			}

			return (CRC);
		}


		/// <summary>
		/// LSSpc = LowerSpace, a char with Ascii-Value under 32
		/// </summary>
		public static bool IsLSSpc(char chChar)
		{
			if (chChar < ' ') 
			{
				return (true);
			}
			return (false);
		}
	}

}
