/*
 * Exchanges text commands and replies over a serial port as framed telegrams. Build_FTL wraps a
 * command as STX, an alternating type byte, printable text, ETX and a four-character CRC-16, and
 * WriteData sends it. Incoming bytes come from DataReceived or a Mono polling thread. They pass
 * through AnalyzeIncomingFTL into the STX, ETX and other-character handlers, which drive
 * eActualStatus_FTL and fill a CSerialReadBuffer. After the fourth checksum character the frame is
 * checked: ACK, NAK and data frames raise ReceivedValueHandler, a TEF resends the last telegram,
 * and a checksum failure answers with TEF. Frames are accepted only after WriteData has set
 * WAITING_FOR_STX.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;

using log4net;
using log4net.Config;

using N_ConverterMethods;
using EMIS4_Configurator.Sourcen.Serial;

namespace EMIS4_Configurator.Sourcen.Serial
{
    /// <summary> 
    /// 
    /// This class provides methods to communicate with both: 
    ///     PC -> PC
    ///         - that is used by tests in the test class
    /// 
    ///     PC -> OCU
    ///         - that is used eq. by tests in the test class
    /// 
    /// </summary>
    public class CSerialPorts
    {
        /// <summary>
        /// Receiver states in frame order: WAITING_FOR_STX, then TYPE, CONTENTCHARS and BCC_1 to
        /// BCC_4. RECEIVE_READY ignores STX bytes, and UNEXPECTED_CHAR follows a failed frame
        /// check. Because RECEIVE_READY is 0, it is also the state of a new instance before
        /// OpenPort runs.
        /// </summary>
        public enum EProtocolStatus_FTL
        {
            unknown = -1,
            RECEIVE_READY = 0,
            WAITING_FOR_STX = 1,
            WAITING_FOR_TYPE = 2,
            WAITING_FOR_CONTENTCHARS = 3,
            WAITING_FOR_BCC_1 = 4,
            WAITING_FOR_BCC_2 = 5,
            WAITING_FOR_BCC_3 = 6,
            WAITING_FOR_BCC_4 = 7,
            UNEXPECTED_CHAR = 8
        }

        /// <summary>
        /// Meaning of a received frame, derived from its type character by BuildFrameType and read
        /// when the frame is complete.
        /// </summary>
        public enum EFrameType
        {
            unknown = -1,
            EOR_P = 0,
            EOR_S = 1,
            ADF_P = 2,
            ADF_S = 3,
            EOT_P = 4,
            EOT_S = 5,
            ACK = 6,
            SYN = 7,
            CAN = 8,
            TEF = 9,
            NAK = 10
        }

        public enum EFrameError
        {
            unknown = -1,
            NO_FRAME_ERROR = 0,
            NO_STX_AT_BEGIN = 1,
            NO_VALID_TYPE_CHAR = 2,
            FRAME_TO_LONG = 3,
            WRONG_CONTENT_CHAR = 4,
            NO_ETX_AT_END = 5,
            WRONG_BBC_1_FORMAT = 6,
            WRONG_BBC_2_FORMAT = 7,
            WRONG_BBC_3_FORMAT = 8,
            WRONG_BBC_4_FORMAT = 9,
            WRONG_BBC8 = 10,
            WRONG_CRC16 = 11
        }

        /// <summary>
        /// Expected kind of reply, chosen by FTL_GetCurrentResponseType from the prefix of a
        /// command text.
        /// </summary>
        public enum EResponseType
        {
            unknown = -1,
            ACK_ONLY = 0,
            ACK_AND_1_LINE = 1,
            ACK_AND_MULTI_LINES = 2,
            NAK = 3
        }

        /// <summary>
        /// Diese Enum Klasse definiert die in der Kommunikation verwendeten ASCII Codes
        /// </summary>
        public enum ASCII : byte
        {
            _NUL = 0x00,    // Null
            _STX = 0x02,    // Start of Text (Zeichen für den Beginn des Textes)
            _ETX = 0x03,    // End of Text (Zeichen für das Ende des Textes)
            _EOT = 0x04,    // End of Transmission (Zeichen für das Ende des Datenblockes)
            _ACK = 0x06,    // Acknowledge (Bestätigungsrahmen)
            _LF = 0x0A,     // Line Feed (Zeilenvorschubzeichen)
            _CR = 0x0D,     // Carriage Return (Wagenrücklaufzeichen)
            _NAK = 0x15,    // Not Acknowledge (Ablehnungsrahmen)
            _WAITON = 0x12, // wait pause on
            _WAITOFF = 0x14, // wait pause off
            _SYNC = 0x16,   // Synchronization (für Warte- und Synchronisations- zeichen)
            _CAN = 0x18,    // Cancel (Aborting of transmission)
            _SPC = 0x20,    // Space Character .. ' '
            _DEL = 0x7F,    // Delete
        };


        // Nachrichtentyp
        public enum MessageType
        {
            Incoming, Outgoing, Normal, Warning, Error
        }

        #region [ FilteredReceivedData Klasse FilteredReceivedData ]
        /// <summary>
        /// Klasse FilteredReceivedData enthält die Datenstruktur
        /// der empfangenen Daten [FilteredReceivedData]
        /// </summary>
        public class ReceivedDataEventArgs : EventArgs
        {
            // Attributvariable
            //Instanzvariable "_strAttribut"
            private string _strAttribut;
            // Attributvariable
            //Instanzvariable "_strValue"
            private string _strValue;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="strAttribut"></param>
            /// <param name="strValue"></param>
            public ReceivedDataEventArgs(string strAttribut, string strValue)
            {
                this._strAttribut = strAttribut;
                this._strValue = strValue;
            }

            /// <summary>
            /// Node name for data frames; for control replies it holds the literal 'ACK' or 'NAK',
            /// as strData does.
            /// </summary>
            public string strNode
            {
                get { return _strAttribut; }
                set { _strAttribut = value; }
            }
            public string strData
            {
                get { return _strValue; }
                set { _strValue = value; }
            }
        }
        #endregion [ FilteredReceivedData Klasse FilteredReceivedData Ende ]

        // Logger aus Log4Net
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds 'unknown', 'primaer' or 'sekundaer'. CheckFrameType sets it for EOT, EOR and ADF
        /// types, and SendTEF_FTL flips it.
        /// </summary>
        string _strLastDataFrameType = "unknown";
        /// <summary>
        /// Set to 'Data' for EOT frames and 'Record' for EOR frames, and cleared by Build_FTL.
        /// </summary>
        string _strLastFrame = "";

        /// <summary>
        /// Variable of the last sent telegram
        /// </summary>
        static string strLastTelegram = string.Empty;

        /// <summary>
        /// Static, so it is shared by all instances: the type byte of the last data frame built by
        /// Build_FTL, which alternates it between 'E' and 'I'.
        /// </summary>
        static string strActualFrameType = "I";

        // some instance variables
        string self = "CSerialPorts.SerialPorts : ";
        /// <summary>
        /// Recomputed for every received chunk in ReadProtocolData.
        /// </summary>
        EResponseType ResponseType;

        /// <summary>
        /// Enum FrameType definiert die Typkennungen der FTL-Datenblöcke
        /// </summary>
        #region [ FrameType Enum ]

        EFrameType _eFrameType;

        #endregion [ FrameType Enum ]

        #region [ string Felder ]
        /// <summary>
        /// Serial settings are kept as text and only parsed in OpenPort.
        /// </summary>
        private string _baudRate = string.Empty;
        private string _parity = string.Empty;
        private string _stopBits = string.Empty;
        private string _dataBits = string.Empty;
        private string _portName = string.Empty;
        private string _strNode = string.Empty;
        private string _strValue = string.Empty;
        private string _strNextExpectedFrameType = string.Empty;
        #endregion [ string Felder Ende ]

        #region [ SerialPort ]
        /// <summary>
        /// Both constructors attach ReadProtocolData to this port's DataReceived event.
        /// </summary>
        SerialPort comPort = new SerialPort();
        /// <summary>
        /// Limits both the text of an outgoing command and the length of the receive buffer; a full
        /// outgoing frame is at most 996 + 7 = 1003 bytes.
        /// </summary>
        private const int  iMAX_COMMAND_LENGTH = 996;

        #endregion [ SerialPort Ende ]

        /// <summary>
        /// Instance variable of the buffer for the received telegram
        /// </summary>
        private CSerialReadBuffer oSerialReadBuffer;
        #region [ MainForm ]
        /// <summary>
        /// Null when the port-settings constructor is used; every timer call goes through ?. and is
        /// then skipped.
        /// </summary>
        MainForm _oMainForm;
        #endregion [ MainForm ]


        /// <summary>
        /// Shared by the receive path and by the write and send methods. The receive path runs on
        /// the serial port's event thread or the Mono poll thread, while writes usually come from
        /// the caller's thread.
        /// </summary>
        EProtocolStatus_FTL eActualStatus_FTL;

        /// <summary>
        /// Diese Methode dient zum Empfang der Daten nach dem FTL-Protokoll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadProtocolData(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Instantiate and initialize a read buffer
            // to temporarily store the received data
            int iRead = comPort.BytesToRead;
            // BytesToRead is a snapshot; bytes arriving later raise another DataReceived event or
            // poll iteration.
            byte[] abyRead = new byte[iRead];
            // Read the data from the port
            comPort.Read(abyRead, 0, iRead);

            // Save the data in a backup-variable for local display
            byte[] abyReadData = (byte[])abyRead.Clone();

            // get the Type of the incoming Datagram
            ResponseType = FTL_GetCurrentResponseType(CConverterMethods.ByteArrayToString(abyRead));

            // Analyze the read data of the incoming data stream
            AnalyzeIncomingFTL(abyReadData);

        }

        /// <summary>
        /// property of the last Datagram type
        /// </summary>
        public string strLastDataFrameType
        {
            get { return _strLastDataFrameType; }
            set { _strLastDataFrameType = value; }
        }
        /// <summary>
        /// property FrameType
        /// </summary>
        public EFrameType FrameType
        {
            // Before any type character has been received this returns EOR_P, the enum's 0 value.
            get { return _eFrameType; }
            protected set { _eFrameType = value; }
        }

        /// <summary>
        /// property strNextExpectedFrameType
        /// </summary>
        public string strNextExpectedFrameType
        {
            get { return _strNextExpectedFrameType; }
            set { _strNextExpectedFrameType = value; }
        }

        /// <summary>
        /// AnalyzeIncomingFTL
        /// </summary>
        /// <param name="abyReadData"></param>
        public void AnalyzeIncomingFTL(byte[] abyReadData)
        {
            // Each byte is handled on its own, so a frame may span several chunks and one chunk
            // may hold several frames.
            for (int i = 0; i < abyReadData.Length; i++)
            {
                // STX is tested before the length limit, so a start byte is still processed when
                // the buffer is full, letting a new frame begin.
                if (abyReadData[i] == (byte)ASCII._STX)
                {
                    FTL_Received_STX();
                    continue;
                }
                // The limit applies to the buffered text, not to the size of this chunk.
                if (oSerialReadBuffer.ToString().Length < iMAX_COMMAND_LENGTH)
                {
                    if (abyReadData[i] == (byte)ASCII._ETX)
                    {
                        FTL_Received_ETX();
                        continue;
                    }
                    else
                    {
                        FTL_Received_AnyOther((char)abyReadData[i]);
                    }
                }
                else
                {
                    // Once the buffered text reaches 996 characters, each further non-STX byte is
                    // dropped and the receiver returns to RECEIVE_READY. In that state STX bytes
                    // are ignored until the next WriteData.
                    _oMainForm?.StopTimeOutTimer();
                    eActualStatus_FTL = EProtocolStatus_FTL.RECEIVE_READY;
                }
            }
        }

        /// <summary>
        /// Behandlung STX
        /// </summary>
        private void FTL_Received_STX()
        {
            _oMainForm?.StopTimeOutTimer();
            // In RECEIVE_READY an STX is ignored; OpenPort, SendACK_FTL and SendCAN_FTL leave the
            // receiver there. In every other state, including the middle of a frame, an STX
            // discards what was buffered and starts a new frame.
            if (eActualStatus_FTL == EProtocolStatus_FTL.RECEIVE_READY)
                return;

            _oMainForm?.StartTimeOutTimer();

            // Resetting here means the partial bytes of an interrupted frame never reach
            // CheckProtocol_FTL.
            oSerialReadBuffer.ClearBuffer(ASCII._STX); // Reset the received data buffer

            log.Debug("Read_FTL: FTL_Received_STX - ClearBuffer finished. NewStatus = EProtocolStatus_FTL.WAITING_FOR_TYPE");

            eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_TYPE;
        }

        /// <summary>
        /// Behandlung ETX
        /// </summary>
        private void FTL_Received_ETX()
        {
            log.Debug("Read_FTL: FTL_Received_ETX. eActualStatus_FTL = " + eActualStatus_FTL.ToString());

            // The timer is stopped on every byte and restarted only when the byte is accepted, so
            // it measures the gap since the last accepted character.
            _oMainForm?.StopTimeOutTimer();
            if (eActualStatus_FTL == EProtocolStatus_FTL.RECEIVE_READY)
                return;

            _oMainForm?.StartTimeOutTimer();

            oSerialReadBuffer.AppendToBuffer(ASCII._ETX); // 'ETX' end of telegram reached "<"

            // An ETX after the type or content moves the receiver on one state. In the checksum
            // states it counts as one of the four checksum characters. In WAITING_FOR_STX,
            // WAITING_FOR_BCC_4 and UNEXPECTED_CHAR it is appended but the state stays.
            if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_CONTENTCHARS)
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_BCC_1;
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_TYPE)
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_CONTENTCHARS;
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_BCC_1)
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_BCC_2;
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_BCC_2)
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_BCC_3;
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_BCC_3)
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_BCC_4;
        }

        /// <summary>
        /// Behandlung der Zeichen bei denen weder STX noch ETX empfangen wurde
        /// </summary>
        private void FTL_Received_AnyOther(char cReadDataCopy)
        {
            // Only the type branch restarts the timer here; content and checksum characters leave
            // it stopped.
            _oMainForm?.StopTimeOutTimer();
            if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_TYPE)
            {
                _oMainForm?.StartTimeOutTimer();

                oSerialReadBuffer.AppendToBuffer(cReadDataCopy);
                // Sets FrameType, which the BCC_4 branch later uses to choose how the completed
                // frame is handled.
                BuildTypes_FTL(cReadDataCopy); // A.7.5.1
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_CONTENTCHARS;
            }
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_CONTENTCHARS)
            {
                // Content characters are appended with no state change until an ETX arrives.
                oSerialReadBuffer.AppendToBuffer(cReadDataCopy);
            }
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_BCC_1)
            {
                oSerialReadBuffer.AppendToBuffer(cReadDataCopy);
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_BCC_2;
            }
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_BCC_2)
            {
                oSerialReadBuffer.AppendToBuffer(cReadDataCopy);
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_BCC_3;
            }
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_BCC_3)
            {
                oSerialReadBuffer.AppendToBuffer(cReadDataCopy);
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_BCC_4;
            }
            else if (eActualStatus_FTL == EProtocolStatus_FTL.WAITING_FOR_BCC_4)
            {
                oSerialReadBuffer.AppendToBuffer(cReadDataCopy);

                log.Debug("Complete Telegram received : " + oSerialReadBuffer.ToString());
                // Only NO_TELEGRAM_ERROR and WRONG_CRC16 get their own handling; every other check
                // result falls to the last branch.
                CSerialReadBuffer.ETelegramError eReceiveError = oSerialReadBuffer.CheckProtocol_FTL();
                log.Debug("CSerialReadBuffer.ETelegramError = " + eReceiveError.ToString());

                if (eReceiveError == CSerialReadBuffer.ETelegramError.NO_TELEGRAM_ERROR)
                {
                    string strReceivedData = oSerialReadBuffer.ToString();

                    // FrameType was derived from this frame's type character, for example 'n'
                    // gives NAK and 'a' gives ACK.
                    if (FrameType == EFrameType.NAK)
                    {
                        log.Debug("Read_FTL - NAK received");
                        // if NAK then stop and resend with timeout
                        OnReceivedValue(new ReceivedDataEventArgs("NAK", "NAK"));

                    }
                    else if (FrameType == EFrameType.ACK)
                    {
                        log.Debug("Read_FTL - ACK received");
                        OnReceivedValue(new ReceivedDataEventArgs("ACK", "ACK"));
                    }
                    else if (FrameType == EFrameType.TEF)
                    {
                        log.Debug("Read_FTL - TEF received");
                        // A checksum-error reply makes this side resend strLastTelegram, the last
                        // frame built by Build_FTL or BuildControlFrame, through the string
                        // overload of WriteData.
                        WriteData(strLastTelegram);
                    }
                    else if (FrameType == EFrameType.SYN)
                    {
                        log.Debug("Read_FTL - SYN received");

                        // A SYN frame only restarts the timeout timer; no event is raised and
                        // nothing is sent.
                        _oMainForm?.StartTimeOutTimer();
                    }
                    else
                    {
                        // Every other type, including EOT, EOR, ADF, CAN and unknown, is treated
                        // as data. For a text 'L,TEMP=21' the node would be 'TEMP' and the value
                        // '21'.
                        _strNode = SeparateSerialDataString(strReceivedData);
                        _strValue = GetValue(strReceivedData);

                        // call ReceivedFTL Event if a Node was found
                        OnReceivedValue(new ReceivedDataEventArgs(_strNode, _strValue));

                        // Process message and send back ACK
                        SendACK_FTL();
                    }

                    // SendACK_FTL has set RECEIVE_READY and a TEF resend has set WAITING_FOR_STX.
                    // This line sets WAITING_FOR_STX after every error-free frame, so the receiver
                    // keeps accepting frames.
                    eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_STX;

                }
                else if (eReceiveError == CSerialReadBuffer.ETelegramError.WRONG_CRC16)
                {
                    // SendTEF_FTL asks the other side to repeat the frame and sets
                    // WAITING_FOR_STX.
                    SendTEF_FTL();
                }
                else
                {
                    if (log.IsDebugEnabled)
                        log.Debug("Received unexpected Char : " + cReadDataCopy.ToString());

                    // On any other check result the current character is appended once more and
                    // the receiver enters UNEXPECTED_CHAR. Later non-STX characters are then only
                    // logged until an STX starts a new frame.
                    oSerialReadBuffer.AppendToBuffer(cReadDataCopy); // Store DATA

                    eActualStatus_FTL = EProtocolStatus_FTL.UNEXPECTED_CHAR;
                }

                // Runs after every check result, so each completed or rejected frame leaves an
                // empty buffer.
                oSerialReadBuffer.ClearBuffer(); // Reset the received data buffer
            }
            else
            {
                // Characters arriving in WAITING_FOR_STX, RECEIVE_READY or UNEXPECTED_CHAR are
                // only logged and dropped.
                log.Debug("Read_FTL: FTL_Received_AnyOther - Fehler !!!");
                log.Debug("Read_FTL: ReadData = '" + cReadDataCopy.ToString() + "', ActualStatus_FTL = " + eActualStatus_FTL.ToString());
            }
        }

        /// <summary>
        /// Method gets the response type of the current datagram
        /// </summary>
        /// <param name="strDatagram"></param>
        /// <returns></returns>
        private EResponseType FTL_GetCurrentResponseType(string strDatagram)
        {
            // ACK       & MULTI_LINES   String16/String40
            if (String.Compare(strDatagram, 0, "REQUEST,QAS,EVENT", 0, "REQUEST,QAS,EVENT".Length, true) == 0)
                return EResponseType.ACK_AND_MULTI_LINES;
            // Each test is a case-insensitive comparison of the chunk's first characters with the
            // whole pattern, so 'request,tdl,l_file,1' matches; an input shorter than the pattern
            // compares unequal.
            if (String.Compare(strDatagram, 0, "REQUEST,TDL,L_FILE", 0, "REQUEST,TDL,L_FILE".Length, true) == 0)
                return EResponseType.ACK_AND_MULTI_LINES;
            // ACK                         Integer8
            if (String.Compare(strDatagram, 0, "SET,ADMIN,PROTOCOL,PING", 0, "SET,ADMIN,PROTOCOL,PING".Length, true) == 0)
                return EResponseType.ACK_AND_1_LINE;
            // The specific SET commands are tested before the general SET prefix, so
            // 'SET,METER,ORDERS,ORDERCOUNT=3' yields ACK_AND_1_LINE while 'SET,X=1' yields
            // ACK_ONLY. Input matching no prefix also yields ACK_AND_1_LINE.
            if (String.Compare(strDatagram, 0, "SET,METER,ORDERS,ORDERCOUNT", 0, "SET,METER,ORDERS,ORDERCOUNT".Length, true) == 0)
                return EResponseType.ACK_AND_1_LINE;

            // SET - no resposeType
            if (String.Compare(strDatagram, 0, "SET", 0, "SET".Length, true) == 0)
                return EResponseType.ACK_ONLY;

            // ACK       & 1 LINE/Sector16String
            return EResponseType.ACK_AND_1_LINE;
        }

        /// <summary>
        /// Diese Methode extrahiert und konvertiert die Typkennung und der Daten in der erforderlichen Datenstruktur von OCU-SWCT.
        /// </summary>
        /// <param name="chTypeChar"></param>
        public void BuildTypes_FTL(char chTypeChar)
        {
            // Called from the WAITING_FOR_TYPE branch for the character right after STX.
            FrameType = BuildFrameType(chTypeChar);
        }

        private EFrameType BuildFrameType(char chTypeChar)
        {
            // Matching is case-sensitive and only these lowercase letters are recognised, so for
            // example 'A' or 'E' maps to unknown.
            switch (chTypeChar)
            {
                #region [ Steuerungsrahmen ]
                case 'a':
                    log.Debug("Received Typkennung 'a' - 'ACK' - Bestätigungsrahmen");
                    return EFrameType.ACK;
                case 'c':
                    log.Debug("Received Typkennung 'c' - 'CAN' - Abbruchrahmen");
                    return EFrameType.CAN;
                case 'e':
                    log.Debug("Received Typkennung 'e' - 'EOT_P' - Ende Übertragungsrahmen");
                    // Primary types e, r and l record 'primaer', and secondary types i, v and p
                    // record 'sekundaer'.
                    CheckFrameType("primaer", "e");
                    _strLastFrame = "Data";
                    return EFrameType.EOT_P;
                case 'i':
                    log.Debug("Received Typkennung 'i' - 'EOT_S' - Ende Übertragungsrahmen");
                    CheckFrameType("sekundaer", "i");
                    _strLastFrame = "Data";
                    return EFrameType.EOT_S;
                case 'r':
                    log.Debug("Received Typkennung 'r' - 'EOR_P' - Ende Record Rahmen");
                    CheckFrameType("primaer", "r");
                    CheckFrame("Record");
                    return EFrameType.EOR_P;
                case 'v':
                    log.Debug("Received Typkennung 'v' - 'EOR_S' - Ende Record Rahmen");
                    CheckFrameType("sekundaer", "v");
                    CheckFrame("Record");
                    return EFrameType.EOR_S;
                case 'l':
                    log.Debug("Received Typkennung 'l' - 'ADF_P' - zusätzlicher Datenrahmen");
                    CheckFrameType("primaer", "l");
                    return EFrameType.ADF_P;
                case 'p':
                    log.Debug("Received Typkennung 'p' - 'ADF_S' - zusätzlicher Datenrahmen");
                    CheckFrameType("sekundaer", "p");
                    return EFrameType.ADF_S;
                case 's':
                    log.Debug("Received Typkennung 's' - 'SYN' - Synchronisations-/Warterahmen");
                    return EFrameType.SYN;
                case 't':
                    log.Debug("Received Typkennung 't' - 'TEF' - Prüfsummenfehler-Steuerungsrahmen");
                    return EFrameType.TEF;
                case 'n':
                    log.Debug("Received Typkennung 'n' - 'NAK' - Ablehnungsrahmen");
                    return EFrameType.NAK;
                #endregion [ Steuerungsrahmen - Ende ]
                // An unknown type is later handled like a data frame by the BCC_4 branch.
                default:
                    log.Debug("Received unbekannte Typkennung '" + chTypeChar.ToString() + "'");
                    return EFrameType.unknown;
            }
        }

        /// <summary>
        /// Check if actual Frame is Record or EOT! If one is found check the log message.
        /// </summary>
        /// <returns></returns>
        private void CheckFrame(string strFrame)
        {
            // Only records the name given.
            _strLastFrame = strFrame;
        }

        /// <summary>
        /// Check if the Datatypes do match the expected framtype
        /// </summary>
        /// <param name="strFrameType"></param>
        /// <param name="strFrameIdentifier"></param>
        /// <returns></returns>
        private void CheckFrameType(string strFrameType, string strFrameIdentifier)
        {
            // Only overwrites _strLastDataFrameType with the given 'primaer' or 'sekundaer'.
            _strLastDataFrameType = strFrameType;
        }


        /// <summary>
        /// Diese Methode trennt den identifizierenden Teil des Datenstrings vom Wert
        /// Ergebnis
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public string SeparateSerialDataString(string strData)
        {
            log.Debug("Read_FTL: SeparateSerialDataString called - strData = " + strData);
            try
            {
                string _strTemp = string.Empty;
                // With no comma IndexOf returns -1, and the Substring below then keeps the whole
                // string.
                int _pos = strData.IndexOf(",");   // Position des 1. Kommas finden
                int _posX = 0;
                // Drops everything up to and including the first comma: 'L-LINE,NODE=5' becomes
                // 'NODE=5'.
                _strTemp = strData.Substring(_pos + 1, strData.Length - _pos - 1);  // L-LINE= entfernen!

                log.Debug("Read_FTL: SeparateSerialDataString - _strTemp = " + _strTemp);

                // Returns the text before the first '=', here 'NODE'. Without '=', the original
                // input is returned unchanged, comma prefix included.
                if (_strTemp.Contains("="))  // Trennen des Knotennamens und des Wertes
                {
                    _posX = _strTemp.IndexOf("=");   // Position "=" finden
                    log.Debug("Read_FTL: SeparateSerialDataString - DataString = " + _strTemp.Substring(0, _posX));
                    return _strTemp.Substring(0, _posX);
                }
                else
                    return strData;
            }
            catch (Exception ex)
            {
                log.Debug("Exception - " + ex.ToString());
                // On an exception, for example null input, the exception text itself becomes the
                // node name passed to the event.
                return ex.ToString();
            }
        }

        /// <summary>
        /// Diese Methode trennt den identifizierenden Teil des Datenstrings vom Wert
        /// und ermittelt den Wert
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public string GetValue(string strData)
        {
            string _strTemp = string.Empty;
            log.Debug("Read_FTL: GetValue called - strData = " + strData);
            try
            {
                // Commas are ignored here: everything after the first '=' is the value, so
                // 'L,A=B=C' gives 'B=C', and no '=' gives an empty string.
                if (strData.Contains("="))   // Der Value ist vorhanden
                {
                    int _posX = strData.IndexOf("=");
                    _strTemp = strData.Substring(_posX + 1, strData.Length - _posX - 1);  // Den Wert isolieren!
                    log.Debug("Read_FTL: GetValue - strData = " + _strTemp);
                }
                else
                    _strTemp = "";
                return _strTemp;
            }
            catch (Exception ex)
            {
                log.Debug("Read_FTL: Exception - " + ex.ToString());
                // On an exception, for example null input, the exception text is returned as the
                // value.
                return ex.ToString();
            }
        }


        #region [ Event-Delegate ]

        /// <summary>
        /// Raised with node and value for data frames, and with ('ACK','ACK') or ('NAK','NAK') for
        /// control replies. When fed from the port, handlers run on the serial receive thread.
        /// </summary>
        public event EventHandler<ReceivedDataEventArgs> ReceivedValueHandler;

        protected virtual void OnReceivedValue(ReceivedDataEventArgs eArgsResult)
        {
            // Copying the delegate first means an unsubscribe on another thread between the null
            // check and the call cannot lead to a null call.
            EventHandler<ReceivedDataEventArgs> handler = this.ReceivedValueHandler;
            if (handler != null)
            {
                handler(this, eArgsResult);
            }
        }

        #endregion [ Event-Delegate Ende ]
        #region [ Properties ]

        /// <summary>
        /// Changing these has no effect on a port that is already open, because OpenPort only
        /// applies them while the port is closed.
        /// </summary>
        public string BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }
        public string Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }
        public string StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }
        public string DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }
        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }
        #endregion

        /// <summary>
        /// Constructor to set the properties of our SerialPort object
        /// </summary>
        /// <param name="baud"></param>
        /// <param name="par"></param>
        /// <param name="sBits"></param>
        /// <param name="dBits"></param>
        /// <param name="name"></param>
        public CSerialPorts(string baud, string par, string sBits, string dBits, string name)
        {
            oSerialReadBuffer = new CSerialReadBuffer();

            _baudRate = baud;
            _parity = par;
            _stopBits = sBits;
            _dataBits = dBits;
            _portName = name;

            comPort.DataReceived += new SerialDataReceivedEventHandler(ReadProtocolData);
        }

        /// <summary>
        /// Constructor that uses the main form and the default COM port name
        /// </summary>
        public CSerialPorts(MainForm oMainForm)
        {
            // All settings except the port name start empty, so they must be set through the
            // properties before OpenPort. Otherwise its int.Parse fails and it returns false.
            _oMainForm = oMainForm;
            oSerialReadBuffer = new CSerialReadBuffer();

            _baudRate = String.Empty;
            _parity = String.Empty;
            _stopBits = String.Empty;
            _dataBits = String.Empty;
            _portName = "COM1";

            comPort.DataReceived += new SerialDataReceivedEventHandler(ReadProtocolData);
        }

        /// <summary>
        /// Method to Open a valid COM port
        /// </summary>
        /// <returns></returns>
        public bool OpenPort()
        {
            try
            {
                // Settings are applied only when the port is closed; for an open port this just
                // resets the receiver state and returns true.
                if (!comPort.IsOpen)
                {
                    comPort.BaudRate = int.Parse(_baudRate);
                    comPort.DataBits = int.Parse(_dataBits);
                    // Enum.Parse needs a member name such as 'One' or 'None', matched
                    // case-sensitively, or a numeric string; anything else throws and OpenPort
                    // returns false.
                    comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _stopBits);
                    comPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);
                    comPort.PortName = _portName;

                    if (log.IsDebugEnabled)
                    {
                        log.Debug(self + "OpenPort called for " + comPort.PortName);
                    }
                    log.Debug("OpenPort - BaudRate=" + comPort.BaudRate.ToString() + "; DataBits=" + comPort.DataBits.ToString() + "; Parity=" + comPort.Parity.ToString() + "; StopBits=" + comPort.StopBits.ToString());

                    // open communication port
                    comPort.Open();

                    // Mono löst DataReceived nie aus: dort pollt ein Hintergrund-Thread die empfangenen Daten
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        // As a background thread, it does not keep the process alive when the
                        // application exits.
                        new System.Threading.Thread(PollReceivedData) { IsBackground = true }.Start();
                    }
                }
                // In RECEIVE_READY incoming STX bytes are ignored until the first WriteData call.
                eActualStatus_FTL = EProtocolStatus_FTL.RECEIVE_READY;
                if (log.IsDebugEnabled)
                {
                    log.Debug(self + "OpenPort - Set eActualStatus_FTL = EProtocolStatus_FTL.RECEIVE_READY;");
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error("ERROR !!! " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Receive poll for Mono: calls ReadProtocolData while bytes are waiting, ends when the port closes
        /// </summary>
        private void PollReceivedData()
        {
            try
            {
                // Loops until ClosePort closes the port; any exception from the port ends the
                // thread after logging.
                while (comPort.IsOpen)
                {
                    // Passing null event args works because ReadProtocolData never reads them; the
                    // 10 ms sleep keeps the idle loop from spinning.
                    if (comPort.BytesToRead > 0)
                        ReadProtocolData(comPort, null);
                    else
                        System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                log.Debug("PollReceivedData ended : " + ex.Message);
            }
        }

        /// <summary>
        /// Method to close COM port
        /// </summary>
        /// <returns></returns>
        public bool ClosePort()
        {
            try
            {
                // Returns true also when the port was already closed; on Mono, closing the port
                // also ends the polling thread.
                if (comPort.IsOpen)
                {
                    comPort.Close();
                    if (log.IsDebugEnabled)
                    {
                        log.Debug(self + "ClosePort called for " + comPort.PortName);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error("ERROR !!! " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Method getPortNames to set ComBox for available COM ports
        /// </summary>
        /// <param name="obj"></param>
        public void SetPortNameValues(object obj)
        {
            // obj must be a ComboBox or the cast throws; names are appended without clearing, so
            // repeated calls list ports twice.
            foreach (string str in SerialPort.GetPortNames())
            {
                ((ComboBox)obj).Items.Add(str);
            }
        }

        #region [ Methode zum Daten schreiben ( byte[] ) ]
        public bool WriteData(byte[] byMessage)
        {
            // Opens the port with whatever settings comPort already holds, without OpenPort's
            // configuration and outside the try, so a failure to open reaches the caller.
            if (!(comPort.IsOpen == true)) comPort.Open();

            try
            {
                // Status vor dem Schreiben setzen: die Antwort kann im Empfangs-Thread schon vor dem Ende von Write ankommen
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_STX;

                // A null array, as Build_FTL returns for invalid commands, fails at
                // byMessage.Length and the method returns false.
                comPort.Write(byMessage, 0, byMessage.Length);
                _oMainForm?.StartTimeOutTimer();
            }
            catch (Exception ex)
            {
                log.Error("Exception : " + ex.ToString());
                return false;
            }

            return true;
        }
        #endregion

        #region [ Methode zum Daten schreiben ( string ) ]
        /// <summary>
        /// Sends a ready-built frame held as a string, such as strLastTelegram for a TEF resend.
        /// comPort.Write(string) encodes it with the port's Encoding, and errors are only logged.
        /// </summary>
        public void WriteData(string strMessage)
        {
            if (!(comPort.IsOpen == true)) comPort.Open();

            try
            {
                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_STX;

                comPort.Write(strMessage);
                _oMainForm?.StartTimeOutTimer();

                // strMessage is only reused for the debug log: the sent frame without STX, type
                // byte, ETX and checksum.
                strMessage = RemoveStartEnd_FTL(CConverterMethods.StringToByteArray(strMessage));

                if (log.IsDebugEnabled)
                {
                    log.Debug("RESULT : WriteData = " + strMessage);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception : " + ex.ToString());
            }
        }
        #endregion

        #region [ static Methode zum Enkapsulieren von Daten ( byte[] ) ]
        /// <summary>
        /// Static method to remove STX/ETX from datagram
        /// </summary>
        /// <param name="byMessage"></param>
        /// <returns></returns>
        public static string RemoveStartEnd_FTL(byte[] byMessage)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("AutomaticTests.RemoveStartEnd_FTL - strMessage = " + CConverterMethods.ByteArrayToString(byMessage));
            }
            try
            {
                byte[] byTemp;
                int i = 0;

                // A frame of length n holds STX, a type byte, n-7 text bytes, ETX and four
                // checksum bytes, so the text is taken from index 2 through n-6. A 12-byte frame
                // yields bytes 2 to 6. Frames shorter than 7 bytes give a negative array size,
                // which throws, and the exception text is returned.
                byTemp = new byte[byMessage.Length - 7];
                for (int j = 2; j <= byMessage.Length - 6; j++)
                {
                    if (j <= byMessage.Length - 4)
                    {
                        byTemp[i] = byMessage[j];
                        i++;
                    }
                }
                return CConverterMethods.ByteArrayToString(byTemp);
            }
            catch (Exception ex)
            {
                log.Error("RemoveStartEnd_FTL - Exception " + ex.ToString());
                return ex.ToString();
            }
        }
        #endregion

        #region [ Build_FTL ]
        /// <summary>
        /// Build a datagram according FTL protocol
        /// </summary>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        public byte[] Build_FTL(string strCommand)
        {
            log.Debug("Build_FTL called : " + strCommand);
            int iMessageLength = strCommand.Length;

            // Commands longer than 996 characters get null instead of a frame.
            if (iMessageLength > iMAX_COMMAND_LENGTH)
                return null;

            // Set up the array that will contain the entire ready-to-send data array.
            // It should be as long as the message plus a Start of Text, End of text, Frametyp and
            // Checksum bytes
            int iPos = 0;
            // The seven extra bytes are STX, type, ETX and four checksum characters; 'SET,X' (5
            // characters) needs 12 bytes.
            byte[] abyData = new byte[iMessageLength + 7];

            abyData[iPos] = (byte)ASCII._STX;
            iPos++;

            // Because strActualFrameType is static, all instances share the alternation, and the
            // first frame after start gets 'E'. The flip happens before the characters are
            // checked, so a rejected command still changes the next frame's type.
            if (strActualFrameType == "I")
            {
                abyData[iPos] = (byte)'E';
                strActualFrameType = "E";
            }
            else
            {
                abyData[iPos] = (byte)'I';
                strActualFrameType = "I";
            }
            iPos++;

            for (int i = 0; i < iMessageLength; i++)
            {
                // Any character failing IsPrint, other than 0xB0, makes the whole command return
                // null.
                if (!CSerialReadBuffer.IsPrint(strCommand[i]) && strCommand[i] != (char)0xb0)
                {
                    return null;
                }
                else
                {
                    // The char is narrowed to a byte, so only its low 8 bits are sent.
                    abyData[iPos] = (byte)strCommand[i];
                    iPos++;
                }
            }

            abyData[iPos] = (byte)ASCII._ETX;

            // The CRC covers everything except the four checksum bytes; in the 12-byte example
            // that is bytes 0 to 7, STX through ETX.
            ushort uiCRC16 = CRC16_14116(abyData, abyData.Length - 4);
            iPos++;
            // ASCII_High and ASCII_Low split each CRC byte into two bytes, high CRC byte first,
            // filling indices n+3 to n+6 for a command of n characters.
            abyData[iPos] = CSerialReadBuffer.ASCII_High((byte)(uiCRC16 >> 8));
            iPos++;
            abyData[iPos] = CSerialReadBuffer.ASCII_Low((byte)(uiCRC16 >> 8));
            iPos++;
            abyData[iPos] = CSerialReadBuffer.ASCII_High((byte)(uiCRC16 & 0xFF));
            iPos++;
            abyData[iPos] = CSerialReadBuffer.ASCII_Low((byte)(uiCRC16 & 0xFF));

            // Kept for resending when the other side answers with a TEF frame; BuildControlFrame
            // overwrites it as well.
            strLastTelegram = CConverterMethods.ByteArrayToString(abyData);
            log.Debug("Build_FTL finished : " + CConverterMethods.ByteArrayToString(abyData));
            _strLastFrame = "";
            return abyData;
        }

        #endregion [ Build_FTL ]

        #region [ SendFTL ]
        /// <summary>
        /// send positive acknowledge (ACK Frame)
        /// </summary>
        /// <returns></returns>
        private bool SendACK_FTL()
        {
            // On success the receiver goes to RECEIVE_READY, although for a received data frame
            // the BCC_4 branch then sets WAITING_FOR_STX.
            if (WriteData(BuildControlFrame("ACK")))
            {
                _oMainForm?.StartTimeOutTimer();

                eActualStatus_FTL = EProtocolStatus_FTL.RECEIVE_READY;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        ///  Method to send an answer if the datagram was not received correctly
        /// </summary>
        /// <returns></returns>
        public bool SendTEF_FTL()
        {
            // If the write fails, the state and the recorded frame type stay untouched.
            if (WriteData(BuildControlFrame("TEF")))
            {
                _oMainForm?.StartTimeOutTimer();

                eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_STX;

                // Swaps the recorded primary and secondary type; any other value, such as the
                // initial 'unknown', stays as it is.
                if (strLastDataFrameType == "primaer")
                    strLastDataFrameType = "sekundaer";
                else if (strLastDataFrameType == "sekundaer")
                    strLastDataFrameType = "primaer";
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends nothing; it only puts the receiver back to waiting for STX.
        /// </summary>
        private void SendNoACK_FTL()
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("SendNoACK_FTL called !");
            }
            eActualStatus_FTL = EProtocolStatus_FTL.WAITING_FOR_STX;
        }

        /// <summary>
        /// Method to cancel a telegram 
        /// </summary>
        /// <returns></returns>
        public bool SendCAN_FTL()
        {
            // After a cancel the receiver is in RECEIVE_READY, so STX bytes are ignored until the
            // next WriteData.
            if (WriteData(BuildControlFrame("CAN")))
            {
                _oMainForm?.StartTimeOutTimer();

                eActualStatus_FTL = EProtocolStatus_FTL.RECEIVE_READY;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Method to build controll frames
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        public byte[] BuildControlFrame(string strType)
        {
            // Control frames are always 7 bytes: STX, one type letter, ETX and four checksum
            // characters.
            byte[] abyData = new byte[7];

            abyData[0] = (byte)ASCII._STX;
            // Any type string other than ACK, TEF or CAN leaves byte 1 at zero.
            if (strType == "ACK")
                abyData[1] = (byte)'A';
            else if (strType == "TEF")
                abyData[1] = (byte)'T';
            else if (strType == "CAN")
                abyData[1] = (byte)'C';
            abyData[2] = (byte)ASCII._ETX;

            // Length - 4 is 3, so the CRC covers only STX, the type letter and ETX.
            ushort uiCRC16 = CRC16_14116(abyData, abyData.Length - 4);
            abyData[3] = CSerialReadBuffer.ASCII_High((byte)(uiCRC16 >> 8));
            abyData[4] = CSerialReadBuffer.ASCII_Low((byte)(uiCRC16 >> 8));
            abyData[5] = CSerialReadBuffer.ASCII_High((byte)(uiCRC16 & 0xFF));
            abyData[6] = CSerialReadBuffer.ASCII_Low((byte)(uiCRC16 & 0xFF));

            // Overwrites the last data telegram, so a TEF received after this resends the control
            // frame.
            strLastTelegram = CConverterMethods.ByteArrayToString(abyData);
            log.Debug("Build_ACK_TEF finished  for " + strType + " : " + CConverterMethods.ByteArrayToString(abyData));

            return abyData;
        }
        #endregion

        #region CRC16_14116
        /************************************************************************/
        /* CRC Algorithm:                                                       */
        /* 1. initialize crc = 0xFFFF                                           */
        /* 2. loop over all bytes bytes                                        */
        /*      xor crc with current byte                                       */
        /*      loop over all bits                                              */
        /*          if least significant bit is 1                               */
        /*              shift crc to right, fill with 1                         */
        /*              xor crc with polynom                                    */
        /*          else                                                        */
        /*              shift crc to right, fill with 0                         */
        /*      end                                                             */
        /************************************************************************/

        private ushort CRC16_14116(byte[] abyTest)
        {
            // Covers the whole array.
            return CRC16_14116(abyTest, abyTest.Length);
        }

        /// <summary>
        /// Bitwise CRC-16 with reflected polynomial 0xA001, start value 0xFFFF and no final XOR;
        /// the result is the register after the last byte.
        /// </summary>
        private static ushort CRC16_14116(byte[] abyTest, int iLength)
        {
            ushort uiPolynom = 0xA001;    // 10100000 00000001
            // Lengths beyond the array are clamped, so 10 for a 7-byte array becomes 7; a length
            // of 0 or less returns 0xFFFF.
            if (iLength > abyTest.Length)
                iLength = abyTest.Length;

            ushort uiCRC = 0xFFFF;
            for (int i = 0; i < iLength; i++)
            {
                uiCRC ^= abyTest[i];
                for (int j = 1; j <= 8; j++)
                {
                    if ((uiCRC & 1) != 0)
                    {
                        // Trace for a leading STX (0x02): 0xFFFF ^ 0x02 = 0xFFFD. Its low bit is
                        // 1, so 0x7FFE ^ 0xA001 = 0xDFFF. The low bit is still 1, so 0x6FFF ^
                        // 0xA001 = 0xCFFE, and so on for all eight bits.
                        uiCRC = (ushort)(uiPolynom ^ (uiCRC >> 1));
                    }
                    else
                    {
                        uiCRC >>= 1;
                    }
                }
            }
            return uiCRC;
        }
        #endregion

    }
}
