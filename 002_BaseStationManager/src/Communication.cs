/*
 * Builds command frames for a base unit, sends them over one TCP connection and collects the
 * replies. connectHost opens a TcpClient and keeps its NetworkStream in a field. Each request
 * method then writes a frame made of a command byte, an address byte 0x00, a payload-length byte
 * and the payload, and records a status or error text in m_Msg. Replies are read separately by
 * receiveDataAsync, which starts a BeginRead chain handled by AsyncReadCallback and polls a shared
 * completion flag until it is set or the timeout passes. The calls therefore go in the order
 * connect, send, receive, and finally disconnect or Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GetPumpListOption = prineRix.Communication.GetPumpListOption;

namespace BaseStationManager
{
    /// <summary>
    /// Owns the socket, the stream and the receive buffer. Dispose closes the connection and
    /// releases the memory stream that holds the received data.
    /// </summary>
    public class Communication : IDisposable
    {
        /// <summary>最後の通信メッセージ</summary>
        private string m_Msg = "";
        /// <summary>
        /// Every public method except convertByte2String first resets m_Msg to empty. It then sets
        /// it to a send notice, an error text prefixed with the method name, or the decoded reply
        /// text.
        /// </summary>
        public string LastMessage { get { return m_Msg; } }

        /// <summary>Rawデータ</summary>
        private List<byte> m_RawData;
        /// <summary>
        /// The same list instance is cleared and refilled on each successful receive, so a
        /// reference taken earlier sees the newest reply bytes.
        /// </summary>
        public List<byte> RawData { get { return m_RawData; } }

        /// <summary>
        /// These values go in the first byte of every outgoing frame and pick the operation the
        /// base unit performs.
        /// </summary>
        private const byte CommandGetPumpList = 0xF0;
        private const byte CommandGetPumpLog = 0xF1;
        private const byte CommandSetPumpSchedule = 0xF2;
        private const byte CommandGetBasParams = 0xF3;
        private const byte CommandSetBasParams = 0xF4;
        private const byte CommandGetExtParams = 0xF5;
        private const byte CommandSetExtParams = 0xF6;
        private const byte CommandDeletePumpInfo = 0xF7;
        /// <summary>
        /// The class never sends this value. It is only exposed read-only through CommandRecvError.
        /// </summary>
        private const byte COMMAND_RECVERROR = 0xFF;

        /// <summary>ポート番号（親機とは15550で通信）</summary>
        private int m_Port = 15550;

        /// <summary>テキストエンコーディング</summary>
        private Encoding m_Enc = Encoding.UTF8;

        /// <summary>受信タイムアウト時間</summary>
        private int m_RecvTimeOut;

        /// <summary>受信タイムアウト時間</summary>
        public int ReceiveTimeOut
        {
            // The value is in milliseconds and is compared against the elapsed time in
            // receiveDataAsync's polling loop.
            get { return m_RecvTimeOut; }
            set { m_RecvTimeOut = value; }
        }

        /// <summary>エラーコマンド</summary>
        public byte CommandRecvError { get { return COMMAND_RECVERROR; } }

        /// <summary>TCPコネクタ</summary>
        private TcpClient m_TcpClient;
        /// <summary>NWストリーム</summary>
        private NetworkStream m_NetStream;

        /// <summary>非同期受信バッファ</summary>
        private byte[] m_ReadBuff;
        /// <summary>非同期受信データ</summary>
        private MemoryStream m_MemoryStream;
        /// <summary>非同期受信完了フラグ</summary>
        bool m_IsFinish;
        /// <summary>Set while a read chain started by receiveDataAsync is still outstanding.</summary>
        bool m_IsReading;

        ///----------------------------
        /// 初期処理
        ///----------------------------
        public Communication()
        {
            // Each BeginRead fills at most these 1024 bytes. Longer replies arrive as several
            // chunks that are appended to m_MemoryStream.
            m_ReadBuff = new byte[1024];
            m_MemoryStream = new MemoryStream();

            m_Msg = "";
            m_RawData = new List<byte>();

            // The default wait for a reply is 5000 ms, and the ReceiveTimeOut setter can change
            // it.
            m_RecvTimeOut = 5000;
        }

        /// <summary>
        /// Closes the stream and client through disconnectHost, which catches its own errors. It
        /// then disposes the current receive buffer stream.
        /// </summary>
        public void Dispose()
        {
            // After this call LastMessage holds the disconnect notice, or the error if closing
            // failed.
            disconnectHost();
            m_MemoryStream.Dispose();
        }

        ///----------------------------
        /// 親機に接続する
        ///----------------------------
        public bool connectHost(string hostname)
        {
            m_Msg = "";

            // A client left over from an earlier call is closed and its reference dropped
            // before the new one is made.
            if (m_TcpClient != null)
            {
                m_TcpClient.Close();
                m_TcpClient = null;
            }

            try
            {
                // The constructor resolves the host and connects synchronously on the fixed port
                // 15550. A DNS or connection failure throws and is turned into false below.
                m_TcpClient = new TcpClient(hostname, m_Port);

                // The success text is set before GetStream. If GetStream throws, the catch
                // overwrites it with the error.
                m_Msg = "親機と接続しました : IPAddress = " + hostname;

                m_NetStream = m_TcpClient.GetStream();
            }
            catch (Exception ex)
            {
                // On failure m_TcpClient stays null, but m_NetStream keeps whatever stream an
                // earlier connection left.
                m_Msg = "connectHost : " + ex.Message;
                return false;
            }
            return true;
        }

        ///----------------------------
        /// 親機に接続する
        ///----------------------------
        public bool connectHost(string hostname, int port)
        {
            m_Msg = "";

            if (m_TcpClient != null)
            {
                m_TcpClient.Close();
                m_TcpClient = null;
            }

            try
            {
                m_TcpClient = new TcpClient(hostname, port);

                m_Msg = "親機と接続しました : IPAddress = " + hostname;

                m_NetStream = m_TcpClient.GetStream();
            }
            catch (Exception ex)
            {
                m_Msg = "connectHost : " + ex.Message;
                return false;
            }
            return true;
        }

        ///----------------------------
        /// 親機の接続を切る
        ///----------------------------
        public bool disconnectHost()
        {
            // The stream is closed before the client. The disconnect notice is set only when a
            // stream existed, so calling this before any connect returns true with an empty
            // message.
            m_Msg = "";

            try
            {
                if (m_NetStream != null)
                {
                    m_NetStream.Close();

                    m_Msg = "親機から切断しました";
                }

                if (m_TcpClient != null)
                {
                    // Neither field is set to null here. A later send therefore finds a non-null
                    // stream whose CanWrite is false, and returns false without writing.
                    m_TcpClient.Close();
                }
            }
            catch (Exception ex)
            {
                m_Msg = "disconnectHost : " + ex.Message;
                return false;
            }
            return true;
        }

        ///---------------------------------------
        /// 監視中ポンプリストを要求する
        ///---------------------------------------
        public bool getPumpList(GetPumpListOption option = GetPumpListOption.FullList, string serial = null)
        {
            // Two optional parameters shape the frame. With no serial the payload is the single
            // option byte. With a serial the payload is the option byte followed by six
            // characters.
            m_Msg = "";

            try
            {
                // This null and CanWrite check is repeated in every sender. Failing it returns
                // false and leaves m_Msg empty.
                if (m_NetStream == null)
                {
                    return false;
                }
                if (m_NetStream.CanWrite == false)
                {
                    return false;
                }

                //コマンド、アドレス
                List<byte> aData = new List<byte>();
                aData.Add(CommandGetPumpList);
                aData.Add(0x00);

                // The count 0x07 is one option byte plus six serial characters, and 0x01 is the
                // option byte alone.
                if (serial == null)
                {
                    //データ数
                    aData.Add(0x01);
                }
                else
                {
                    //データ数
                    aData.Add(0x07);
                }

                // FullList and any other unlisted value fall to the default branch and send 0x01.
                switch (option)
                {
                    case GetPumpListOption.NoSearch:
                        aData.Add((byte)0x00);
                        break;
                    case GetPumpListOption.OnlyNew:
                        aData.Add((byte)0x03);
                        break;
                    default:
                        aData.Add((byte)0x01);
                        break;
                }

                if (serial != null)
                {
                    // Exactly six characters are sent. A longer serial is cut to its first six,
                    // while a shorter one throws IndexOutOfRangeException inside the loop and the
                    // method returns false before writing anything.
                    char[] chars = serial.ToCharArray();

                    for (int i = 0; i < 6; i++)
                    {
                        // The cast keeps only the low 8 bits of each UTF-16 character.
                        aData.Add((byte)chars[i]);
                    }
                }

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                // This only reports that the frame was written. The reply must be collected with
                // receiveDataAsync.
                m_Msg = "Send : getPumpList";
            }
            catch (Exception ex)
            {
                m_Msg = "getPumpList : " + ex.Message;
                return false;
            }

            return true;
        }

        ///-------------------------------
        /// ポンプログデータを要求する
        ///-------------------------------
        public bool getPumpLog(string pumpserial, byte[] threshtime)
        {
            // The frame is the command byte, address 0x00, a count byte, the serial characters and
            // then the threshtime bytes unchanged. For example, a six-character serial with a
            // 4-byte threshtime gives count 10 and a 13-byte frame.
            m_Msg = "";

            try
            {
                if (m_NetStream == null)
                {
                    return false;
                }
                if (m_NetStream.CanWrite == false)
                {
                    return false;
                }

                List<byte> aData = new List<byte>();

                //コマンド
                aData.Add(CommandGetPumpLog);

                //ポンプシリアル番号の文字列をchar配列化
                char[] serialNoChar = pumpserial.ToCharArray();
                //送信データ数（ポンプシリアル番号＋差分時間）
                byte numData = (byte)(serialNoChar.Length + threshtime.Length);

                //アドレス
                aData.Add(0x00);
                //データ数
                aData.Add(numData);

                //ポンプシリアル番号
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    // Only the low byte of each character is sent.
                    aData.Add((byte)serialNoChar[i]);
                }
                //差分時間
                aData.AddRange(threshtime);

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                //ログ用
                //ポンプシリアル番号の1文字目はアルファベット
                //送信する際は先頭1ビットを変換する必要があるので、変換を行ってからログに出力する
                string strPumpNo = "";
                // This loop builds only the log text and does not change the bytes already
                // written. It joins the serial characters, with bit 6 (0x40) of the first one
                // cleared.
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    if (i == 0)
                    {
                        //アルファベットの場合は先頭1ビットを変換して表示する必要があるので
                        strPumpNo += ((char)(serialNoChar[0] & 191)).ToString();
                    }
                    else
                    {
                        strPumpNo += serialNoChar[i];
                    }
                }
                m_Msg = "Send : getPumpLog pumpserial=" + strPumpNo;
            }
            catch (Exception ex)
            {
                m_Msg = "getPumpLog : " + ex.Message;
                return false;
            }

            return true;
        }

        ///-------------------------------
        /// ポンプスケジュールを設定する
        ///-------------------------------
        public bool setSchedule(string pumpserial, byte[] schedule)
        {
            // The layout matches getPumpLog except that the schedule bytes follow the serial. The
            // count byte is the serial length plus the schedule length, truncated to 8 bits.
            m_Msg = "";

            try
            {
                if (m_NetStream == null)
                {
                    return false;
                }
                if (m_NetStream.CanWrite == false)
                {
                    return false;
                }

                List<byte> aData = new List<byte>();

                //コマンド
                aData.Add(CommandSetPumpSchedule);

                //ポンプシリアル番号の文字列をchar配列化
                char[] serialNoChar = pumpserial.ToCharArray();
                //送信データ数（シリアル番号＋スケジュール）
                byte numData = (byte)(serialNoChar.Length + schedule.Length);

                //アドレス
                aData.Add(0x00);
                //データ数
                aData.Add(numData);

                //ポンプシリアル番号
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    aData.Add((byte)serialNoChar[i]);
                }
                //スケジュール
                aData.AddRange(schedule);

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                //ログ用
                //ポンプシリアル番号の1文字目はアルファベット
                //送信する際は先頭1ビットを変換する必要があるので、変換を行ってからログに出力する
                string strPumpNo = "";
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    if (i == 0)
                    {
                        //アルファベットの場合は先頭1ビットを変換して表示する必要があるので
                        strPumpNo += ((char)(serialNoChar[0] & 191)).ToString();
                    }
                    else
                    {
                        strPumpNo += serialNoChar[i];
                    }
                }
                // The logged data is the whole frame, including the command, address and count
                // bytes, formatted by convertByte2String.
                m_Msg = "Send : setSchedule pumpserial=" + strPumpNo + ", data=" + convertByte2String(aData.ToArray());
            }
            catch (Exception ex)
            {
                m_Msg = "setSchedule : " + ex.Message;
                return false;
            }

            return true;
        }

        ///--------------------------------------
        /// 親機からポンプ情報を削除する
        ///--------------------------------------
        public bool deletePumpInfo(string pumpserial)
        {
            // The payload is only the serial, so the count byte equals its character count. For
            // example, six characters give the frame F7 00 06 followed by the six bytes.
            m_Msg = "";

            try
            {
                if (m_NetStream == null)
                {
                    return false;
                }
                if (m_NetStream.CanWrite == false)
                {
                    return false;
                }

                List<byte> aData = new List<byte>();

                //コマンド
                aData.Add(CommandDeletePumpInfo);

                //ポンプシリアル番号の文字列をchar配列化
                char[] serialNoChar = pumpserial.ToCharArray();
                //送信データ数（ポンプシリアル番号）
                byte numData = (byte)(serialNoChar.Length);

                //アドレス
                aData.Add(0x00);
                //データ数
                aData.Add(numData);

                //ポンプシリアル番号
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    aData.Add((byte)serialNoChar[i]);
                }

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                //ログ用
                //ポンプシリアル番号の1文字目はアルファベット
                //送信する際は先頭1ビットを変換する必要があるので、変換を行ってからログに出力する
                string strPumpNo = "";
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    if (i == 0)
                    {
                        //アルファベットの場合は先頭1ビットを変換して表示する必要があるので
                        strPumpNo += ((char)(serialNoChar[0] & 191)).ToString();
                    }
                    else
                    {
                        strPumpNo += serialNoChar[i];
                    }
                }
                // The bit-6 masking of the first character affects only this log text.
                m_Msg = "Send : deletePumpInfo pumpserial=" + strPumpNo;
            }
            catch (Exception ex)
            {
                m_Msg = "deletePumpInfo : " + ex.Message;
                return false;
            }

            return true;
        }

        ///--------------------------------------
        /// 親機の基本パラメータを要求する
        ///--------------------------------------
        public bool getBasParams(string pumpserial)
        {
            // The frame is the same shape as in deletePumpInfo and differs only in the command
            // byte F3.
            m_Msg = "";

            try
            {
                if (m_NetStream == null)
                {
                    return false;
                }
                if (m_NetStream.CanWrite == false)
                {
                    return false;
                }

                List<byte> aData = new List<byte>();

                //コマンド
                aData.Add(CommandGetBasParams);

                //ポンプシリアル番号の文字列をchar配列化
                char[] serialNoChar = pumpserial.ToCharArray();
                //送信データ数（シリアル番号）
                byte numData = (byte)(serialNoChar.Length);

                //アドレス
                aData.Add(0x00);
                //データ数
                aData.Add(numData);

                //ポンプシリアル番号
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    aData.Add((byte)serialNoChar[i]);
                }

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                //ログ用
                //ポンプシリアル番号の1文字目はアルファベット
                //送信する際は先頭1ビットを変換する必要があるので、変換を行ってからログに出力する
                string strPumpNo = "";
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    if (i == 0)
                    {
                        //アルファベットの場合は先頭1ビットを変換して表示する必要があるので
                        strPumpNo += ((char)(serialNoChar[0] & 191)).ToString();
                    }
                    else
                    {
                        strPumpNo += serialNoChar[i];
                    }
                }
                // The reply to this request is read afterwards with receiveDataAsync.
                m_Msg = "Send : getBasParams pumpserial=" + strPumpNo;
            }
            catch (Exception ex)
            {
                m_Msg = "getBasParams : " + ex.Message;
                return false;
            }

            return true;
        }

        ///--------------------------------------
        /// 親機の基本パラメータを設定する
        ///--------------------------------------
        public bool setBasParams(string pumpserial, string serialnumber, int calibrationfactor)
        {
            // The frame is the command, address 0x00, a fixed count of 14, the pump serial, the
            // new serial and a 2-byte calibration value. The count 14 matches the payload only
            // when both strings are six characters long.
            m_Msg = "";

            try
            {
                // A null stream is not checked first here. It reaches Write, throws, and the catch
                // turns it into false with the error text.
                char[] serialNo;
                char[] pumpSerialNo;
                int intUpperMask = 0xFF00;
                int intLowMask = 0x00FF;
                byte[] upper;

                serialNo = serialnumber.ToCharArray();
                pumpSerialNo = pumpserial.ToCharArray();

                upper = new byte[2];
                // Masking before shifting keeps each result between 0 and 255, so Convert.ToByte
                // cannot overflow. Bits above 16 are dropped, and negative inputs keep only their
                // low 16 bits.
                upper[0] = Convert.ToByte((calibrationfactor & intUpperMask) >> 8);
                // For example, 1000 is 0x03E8, which is sent high byte first as [03][E8].
                upper[1] = Convert.ToByte(calibrationfactor & intLowMask);

                List<byte> aData = new List<byte>();

                //コマンド、アドレス
                aData.Add(CommandSetBasParams);
                // The count byte is written as a literal instead of being computed from the string
                // lengths.
                aData.Add(0x00);

                //データ数
                aData.Add(14);

                //シリアル番号
                for (int i = 0; i < pumpSerialNo.Length; i++)
                {
                    aData.Add((byte)pumpSerialNo[i]);
                }

                //シリアル番号
                for (int i = 0; i < serialNo.Length; i++)
                {
                    // The second serial follows the pump serial with no separator, so the receiver
                    // can tell them apart only by fixed length.
                    aData.Add((byte)serialNo[i]);
                }

                //校正値
                for (int i = 0; i < upper.Length; i++)
                {
                    aData.Add(upper[i]);
                }

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                //ログ用
                //ポンプシリアル番号の1文字目はアルファベット
                //送信する際は先頭1ビットを変換する必要があるので、変換を行ってからログに出力する
                string strPumpNo = "";
                for (int i = 0; i < pumpSerialNo.Length; i++)
                {
                    if (i == 0)
                    {
                        //アルファベットの場合は先頭1ビットを変換して表示する必要があるので
                        strPumpNo += ((char)(pumpSerialNo[0] & 191)).ToString();
                    }
                    else
                    {
                        strPumpNo += pumpSerialNo[i];
                    }
                }
                // The logged frame shows both serials and the calibration bytes in the order they
                // were sent.
                m_Msg = "Send : setBasParams pumpserial=" + strPumpNo + ", data=" + convertByte2String(aData.ToArray());
            }
            catch (Exception ex)
            {
                m_Msg = "setBasParams : " + ex.Message;
                return false;
            }
            return true;
        }

        ///--------------------------------------
        /// 親機の拡張パラメータを要求する
        ///--------------------------------------
        public bool getExtParams(string pumpserial)
        {
            // The request layout is the same as getBasParams, with command byte F5.
            m_Msg = "";

            try
            {
                if (m_NetStream == null)
                {
                    return false;
                }
                if (m_NetStream.CanWrite == false)
                {
                    return false;
                }

                List<byte> aData = new List<byte>();
                //コマンド
                aData.Add(CommandGetExtParams);

                //ポンプシリアル番号の文字列をchar配列化
                char[] serialNoChar = pumpserial.ToCharArray();
                //送信データ数（シリアル番号）
                byte numData = (byte)(serialNoChar.Length);

                //アドレス
                aData.Add(0x00);
                //データ数
                aData.Add(numData);

                //ポンプシリアル番号
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    aData.Add((byte)serialNoChar[i]);
                }

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                //ログ用
                //ポンプシリアル番号の1文字目はアルファベット
                //送信する際は先頭1ビットを変換する必要があるので、変換を行ってからログに出力する
                string strPumpNo = "";
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    if (i == 0)
                    {
                        //アルファベットの場合は先頭1ビットを変換して表示する必要があるので
                        strPumpNo += ((char)(serialNoChar[0] & 191)).ToString();
                    }
                    else
                    {
                        strPumpNo += serialNoChar[i];
                    }
                }
                m_Msg = "Send : getExtParams pumpserial=" + strPumpNo;
            }
            catch (Exception ex)
            {
                m_Msg = "getExtParams : " + ex.Message;
                return false;
            }

            return true;
        }

        ///--------------------------------------
        /// 親機の拡張パラメータを設定する
        ///--------------------------------------
        public bool setExtParams(string pumpserial, decimal motordrvfreq, decimal motorpulsewidth, bool enablevcheck, byte vcheckinterval, byte polinginterval)
        {
            // The frame is the command, address 0x00, a fixed count of 16, the serial, and 10
            // parameter bytes. The count matches the payload only when the serial has six
            // characters.
            m_Msg = "";

            //パラメータの作成
            byte[] motorParams = new byte[10];

            // The values 0xFF000000 and its neighbours select one byte each of a 32-bit value.
            // Held as Int64, the top mask stays positive, so the masked and shifted results always
            // lie between 0 and 255.
            Int64 hex_upper = 0xFF000000;
            Int64 midu_high = 0x00FF0000;
            Int64 midu_low = 0x0000FF00;
            Int64 hex_low = 0x000000FF;

            try
            {
                if (m_NetStream == null)
                {
                    return false;
                }
                if (m_NetStream.CanWrite == false)
                {
                    return false;
                }

                List<byte> aData = new List<byte>();

                //ポンプシリアル番号の文字列をchar配列化
                char[] serialNoChar = pumpserial.ToCharArray();
                //コマンド
                aData.Add(CommandSetExtParams);

                //アドレス
                aData.Add(0x00);

                //データ数
                aData.Add(16);

                //ポンプシリアル番号
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    aData.Add((byte)serialNoChar[i]);
                }

                //モータ駆動周期
                Int64 motorperiod = Convert.ToInt32(Math.Round(new decimal(100000) / motordrvfreq, 0, MidpointRounding.AwayFromZero));
                //モータパルス幅
                Int64 motorpulse = Convert.ToInt32(motorpulsewidth * 100);

                //４バイトずつ分割
                motorParams[0] = Convert.ToByte((motorperiod & hex_upper) >> 24);
                // Both 32-bit values are sent most-significant byte first.
                motorParams[1] = Convert.ToByte((motorperiod & midu_high) >> 16);
                motorParams[2] = Convert.ToByte((motorperiod & midu_low) >> 8);
                motorParams[3] = Convert.ToByte(motorperiod & hex_low);

                motorParams[4] = Convert.ToByte((motorpulse & hex_upper) >> 24);
                motorParams[5] = Convert.ToByte((motorpulse & midu_high) >> 16);
                motorParams[6] = Convert.ToByte((motorpulse & midu_low) >> 8);
                motorParams[7] = Convert.ToByte(motorpulse & hex_low);

                // The byte order of the parameter block is 4 bytes of period, then 4 bytes of
                // pulse width, then the polling interval, then the voltage-check interval.
                motorParams[8] = polinginterval;

                if (enablevcheck)
                {
                    // When the voltage check is disabled, 0x00 is sent in its place, so
                    // vcheckinterval is then ignored.
                    motorParams[9] = vcheckinterval;
                }
                else
                {
                    motorParams[9] = 0x00;
                }

                //モータ駆動設定
                aData.AddRange(motorParams);

                //送信する
                m_NetStream.Write(aData.ToArray(), 0, aData.Count);

                //ログ用
                //ポンプシリアル番号の1文字目はアルファベット
                //送信する際は先頭1ビットを変換する必要があるので、変換を行ってからログに出力する
                string strPumpNo = "";
                for (int i = 0; i < serialNoChar.Length; i++)
                {
                    if (i == 0)
                    {
                        //アルファベットの場合は先頭1ビットを変換して表示する必要があるので
                        strPumpNo += ((char)(serialNoChar[0] & 191)).ToString();
                    }
                    else
                    {
                        strPumpNo += serialNoChar[i];
                    }
                }
                // The exceptions from the period and pulse conversions occur before Write, so a
                // bad value sends nothing.
                m_Msg = "Send : setExtParams pumpserial=" + strPumpNo + ", data=" + convertByte2String(aData.ToArray());
            }
            catch (Exception ex)
            {
                m_Msg = "setExtParams : " + ex.Message;
                return false;
            }

            return true;
        }

        #region "同期受信"

        ///------------------------------------
        /// データを受信する（同期） ※使用不可
        ///------------------------------------
        public string receiveData()
        {
            // The method blocks on Read until at least one byte arrives. It keeps reading 256-byte
            // chunks while DataAvailable is true, then decodes everything as UTF-8. It returns an
            // empty string for a missing or unreadable stream and on any error, when the error
            // goes to m_Msg.
            m_Msg = "";

            string result = "";
            MemoryStream ms = new MemoryStream();

            try
            {
                if (m_NetStream == null)
                {
                    return result;
                }
                if (m_NetStream.CanRead == false)
                {
                    return result;
                }

                byte[] buf = new byte[256];

                int byte_length;

                do
                {
                    byte_length = m_NetStream.Read(buf, 0, buf.Length);
                    // A zero-length read from a closed connection writes nothing, and the loop
                    // ends because DataAvailable is then false.
                    ms.Write(buf, 0, byte_length);
                }
                while (m_NetStream.DataAvailable);

                result = m_Enc.GetString(ms.ToArray());
            }
            catch (Exception ex)
            {
                m_Msg = "receiveData : " + ex.Message;
            }
            finally
            {
                // The temporary stream is closed on every path, including the early returns inside
                // try.
                ms.Close();
            }

            return result;
        }

        #endregion

        #region "非同期受信（独自実装）"

        ///------------------------------------
        /// データを受信する（独自非同期実装）
        ///------------------------------------
        public bool receiveDataAsync()
        {
            // It starts an asynchronous read and then polls m_IsFinish every 10 ms on the calling
            // thread, which stays blocked until the callback sets the flag or m_RecvTimeOut
            // milliseconds pass. On success m_Msg holds the UTF-8 text of the reply and RawData
            // holds its bytes.
            m_Msg = "";
            bool blnResult = false;

            try
            {
                if (m_NetStream == null)
                {
                    return blnResult;
                }

                // This gate tests CanWrite, the same test the senders use, so a closed stream
                // returns false with an empty message.
                if (m_NetStream.CanWrite == false)
                {
                    return blnResult;
                }

                //受信開始時刻の保持
                System.DateTime datStart = System.DateTime.Now;

                //非同期受信の開始
                // A read still outstanding from an earlier call that timed out is waited on again
                // instead of starting a second one. Otherwise a fresh stream is made before
                // BeginRead so that the callback chain appends only this reply's bytes. The flag
                // is also cleared first, so a value left from an earlier receive cannot end the
                // wait early.
                if (m_IsReading == false)
                {
                    m_IsFinish = false;
                    m_MemoryStream = new MemoryStream();
                    m_IsReading = true;
                    m_NetStream.BeginRead(m_ReadBuff, 0, m_ReadBuff.Length, AsyncReadCallback, m_NetStream);
                }

                //終了を待機する
                while (m_IsFinish == false)
                {
                    //指定時間待機する
                    System.Threading.Thread.Sleep(10);

                    //タイムアウトをチェックする
                    if ((System.DateTime.Now - datStart).TotalMilliseconds > m_RecvTimeOut)
                    {
                        // With the default 5000 ms, this is reached once about 5 s pass without
                        // the callback setting the flag.
                        m_Msg = "receiveDataAsync : 受信タイムアウト";
                        return false;
                    }
                }

                // The same bytes are used twice: decoded into the message text here, and copied as
                // raw bytes into RawData on the next lines.
                m_Msg = m_Enc.GetString(m_MemoryStream.ToArray());

                m_RawData.Clear();
                m_RawData.AddRange(m_MemoryStream.ToArray());

                m_MemoryStream.Close();
                m_MemoryStream.Dispose();
            }
            catch (Exception ex)
            {
                m_Msg = "receiveDataAsync : " + ex.Message;
                m_IsReading = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 非同期受信完了時のコールバック
        /// </summary>
        private void AsyncReadCallback(IAsyncResult iar)
        {
            try
            {
                NetworkStream ns = (NetworkStream)iar.AsyncState;

                int readLength = ns.EndRead(iar);
                // A read of zero bytes means the remote side closed the connection. The wait ends
                // with whatever was collected so far, which may be nothing.
                if (readLength <= 0)
                {
                    //ストリームが閉じていれば終了
                    m_IsReading = false;
                    m_IsFinish = true;
                    return;
                }

                try
                {
                    // The chunk is copied out of m_ReadBuff before any new BeginRead reuses that
                    // same buffer.
                    m_MemoryStream.Write(m_ReadBuff, 0, readLength);

                    //さらに受信データがあるか調べる
                    // Reading also goes on while fewer bytes have come than the header announces
                    // (3 bytes, then the payload length in bytes 1-2, big-endian), so a reply split
                    // over several TCP segments is read whole.
                    byte[] recv = m_MemoryStream.ToArray();
                    if (ns.DataAvailable || recv.Length < 3 || recv.Length < 3 + recv[1] * 256 + recv[2])
                    {
                        //さらに受信があるので、もう一度非同期受信を開始する
                        ns.BeginRead(m_ReadBuff, 0, m_ReadBuff.Length, AsyncReadCallback, ns);
                    }
                    else
                    {
                        //受信完了
                        m_IsReading = false;
                        m_IsFinish = true;
                    }
                }
                catch (Exception ex)
                {
                    // An exception here leaves m_IsFinish false, so receiveDataAsync ends through
                    // its timeout, and the timeout text replaces this message.
                    m_Msg = "AsyncReadCallback : " + ex.Message;
                    m_IsReading = false;
                }
            }
            catch (Exception ex)
            {
                m_Msg = "AsyncReadCallback : " + ex.Message;
                m_IsReading = false;
            }
        }

        #endregion

        ///------------------------------------
        /// バイト配列を文字列へ変換する
        ///------------------------------------
        public string convertByte2String(byte[] source)
        {
            // Each byte becomes two uppercase hex digits in brackets, so {0xF2, 0x00} gives
            // "[F2][00]". An empty array gives "" and a null array throws.
            string str = "";
            for (int i = 0; i < source.Length; i++)
            {
                // The alignment 0 in the format adds no padding. X2 alone fixes the width at two
                // digits.
                str += String.Format("[{0,0:X2}]", source[i]);
            }
            return str;
        }
    }
}
