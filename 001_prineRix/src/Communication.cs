/*
 * Client for a binary request–reply protocol carried over a single TCP connection. Each send
 * method builds a frame, writes it, and marks the link busy. The frame is a command byte, then a
 * zero byte, then a one-byte payload length, then the payload. A background receive thread picks
 * up the reply, logs it, and hands the bytes to the handler registered for the study phase named
 * in that send. A one-slot semaphore keeps one command in flight. The public wrapper takes it
 * before sending; it is released by the wrapper if the send fails, or by the receive thread once
 * reply bytes arrive. Connect first and register handlers with setRecvProcess. Connects, sends,
 * replies and errors are appended to a log file whenever its folder exists.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    /// Owns the socket, the receive thread, the handler table and the log file; Dispose turns off
    /// reconnection and closes the connection.
    /// </summary>
    public class Communication:IDisposable
    {
        /// <summary>
        /// First byte of every frame sent and of every reply; the receive thread matches byte 0 of
        /// a reply against these only to name it in trace output. COMMAND_RECVERROR is never sent
        /// from here and appears only as a reply code.
        /// </summary>
        public const byte COMMAND_GETPUMPLIST            = 0xF0;
        public const byte COMMAND_GETPUMPLOG           = 0xF1;
        public const byte COMMAND_SETPUMPSCHEDULE        = 0xF2;
        public const byte COMMAND_GETBASPARAMS           = 0xF3;
        public const byte COMMAND_SETBASPARAMS           = 0xF4;
        public const byte COMMAND_GETEXTPARRAMS          = 0xF5;
        public const byte COMMAND_SETEXTPRAMS            = 0xF6;
        public const byte COMMAND_DELETEPUMPINFO        = 0xF7;
        public const byte COMMAND_SETTIME                = 0xF8;
        public const byte COMMAND_GETSTARTTIME          = 0xF9;
        public const byte COMMAND_UCD_SLEEP           = 0xFD;
        public const byte COMMAND_RECVERROR              = 0xFF;
        
        
        
        /// <summary>
        /// Holds the last error text or, after a successful receive, the reply decoded as UTF-8.
        /// Most operations clear it first, and the sender and receive threads both write it, so
        /// LastMessage reflects whichever call ran last.
        /// </summary>
        private string m_Msg = string.Empty;
        /// <summary>
        /// Port for connectHost(string) and for every reconnect, including reconnects of a link
        /// opened with the two-argument overload.
        /// </summary>
        private int m_Port = 15550;
        /// <summary>
        /// Bytes of the latest reply. receiveDataAsync replaces them only on a successful receive,
        /// so after a timeout or error they still hold the previous reply.
        /// </summary>
        private List<byte> m_RawData;
        /// <summary>
        /// Milliseconds receiveDataAsync waits for a reply before returning RECV_TIMEOUT; 5000
        /// unless changed through ReceiveTimeOut.
        /// </summary>
        private int m_RecvTimeOut;
        private Thread m_RecvThread;             // 通信受信タスク
        
        /// <summary>
        /// Cleared by stopRecvThread to end the receive loop; a receive already waiting sees it
        /// within about 10 ms and returns RECV_USERCANCEL.
        /// </summary>
        private bool m_EnableRecvThread;           // 通信受信タスクの動作許可フラグ
        private Encoding m_Enc = Encoding.UTF8;
        /// <summary>
        /// Handoff from sender to receive thread. A sender sets it right after its write returns,
        /// and the receive thread clears it once reply bytes are in hand. While it is false the
        /// receive thread only sleeps in 1 ms steps.
        /// </summary>
        private bool m_IsSent;                   // メッセージ送信フラグ　true:メッセージ送信

        private string m_LogFilePath = string.Empty;          // ログファイル名
        private string m_StudyID = string.Empty;              // ログファイル名

        /// <summary>
        /// One handler per study phase, indexed by the STATE_ constants. A null slot means replies
        /// in that phase are received and logged but passed to no one.
        /// </summary>
        private RecvProcess[] m_RecvProcess;    // 受信完了時の処理
        /// <summary>
        /// Phase of the command in flight. Each sender writes it just before writing its frame. The
        /// receive thread reads it to pick the handler, and every log line includes it.
        /// </summary>
        private StudyStatus m_CurrentState;     // 評価中フラグ

        /// <summary>
        /// Busy indicator exposed as IsSendable. It is false from the start of a send until the
        /// reply handler returns or the send fails. No send method checks it before writing; the
        /// semaphore does the gating.
        /// </summary>
        private bool m_IsSndable;

        /// <summary>
        /// Allows one command in flight at a time. A public send wrapper takes it and keeps it
        /// after a successful send; recvThread releases it when the reply arrives, or the wrapper
        /// releases it at once if the send fails.
        /// </summary>
        private Semaphore m_sem = new Semaphore(1, 1);

        /// <summary>
        /// Slot numbers in m_RecvProcess for each StudyStatus value. recvThread and setRecvProcess
        /// both map the enum through these, so their two switches must stay in step.
        /// </summary>
        public const int STATE_ANIMALREGISTRATION = 0;
        public const int STATE_ACTIVATION = 1;
        public const int STATE_KVO = 2;
        public const int STATE_STUDY = 3;
        public const int STATE_NOSTUDY = 4;

        /// <summary>
        /// Milliseconds a send wrapper waits for the previous command to free the semaphore before
        /// returning false without sending.
        /// </summary>
        public const int WAITFORSENDABLE = 1000;



        /// <summary>
        /// Shape of a reply handler: a copy of the reply bytes plus the receive result, called on
        /// the receive thread.
        /// </summary>
        private delegate void RecvProcess(byte[] recvData, RecvCode recvresult);                    // 受信完了時の処理

        /// <summary>
        /// Selects the single payload byte of COMMAND_GETPUMPLIST: NoSearch sends 0x00, FullList
        /// 0x01, OnlyNew 0x03, and any other value falls back to 0x01.
        /// </summary>
        public enum GetPumpListOption : int
        {
            NoSearch    = 0,        // ポンプからの応答要求しない 
            FullList    = 1,        // ポンプからの応答を要求する（レスポンス高速）
            OnlyNew     = 2,        // ポンプからの応答を要求する（レスポンス低速）
        };

        /// <summary>
        /// Result of receiveDataAsync, passed on to handlers. Only RECV_NOERROR means RawData was
        /// refreshed. Timeout, cancel and exception also set LastMessage; RECV_SOCKETNOTREADY
        /// leaves it empty.
        /// </summary>
        public enum RecvCode : int
        {
            RECV_NOERROR        =  0,   // 正常受信
            RECV_EXCEPTION      = -1,   // 受信例外エラー
            RECV_TIMEOUT        =  1,   // 受信タイムアウト
            RECV_USERCANCEL     =  2,   // 受信ユーザーキャンセル
            RECV_SOCKETNOTREADY =  3,   // 受信ソケット異常
        };

        public string LastMessage { get { return m_Msg; } }                                     // エラーメッセージ

        /// <summary>
        /// Live list, not a copy; the receive thread clears and refills it on each successful
        /// reply, so readers on other threads may see it change.
        /// </summary>
        public List<byte> RawData { get { return m_RawData; } }

        /// <summary>
        /// Read at the start of each reply wait, so a new value applies from the next command's
        /// reply.
        /// </summary>
        public int ReceiveTimeOut { get { return m_RecvTimeOut; } set { m_RecvTimeOut = value; } }


        /// <summary>
        /// Callers may set it directly; a send wrapper that times out on the semaphore also forces
        /// it back to true.
        /// </summary>
        public bool IsSendable { get { return m_IsSndable; } set { m_IsSndable = value; } }

        // 切断環境の対応
        private string m_Ipaddress;
        /// <summary>
        /// True after a successful connect or reconnect, false after disconnect or a failed
        /// reconnect; it is not updated when the peer drops the link.
        /// </summary>
        private bool m_IsConnect = false;
        private TcpClient m_TcpClient = null;
        private NetworkStream m_NetStream = null;

        /// <summary>
        /// Target of each asynchronous read. A reply longer than 1024 bytes takes several reads,
        /// and AsyncReadCallback appends each one to m_MemoryStream.
        /// </summary>
        private byte[] m_ReadBuff;         //データ受信用バッファ
        private MemoryStream m_MemoryStream;    //受信データ記憶用のストリーム
        /// <summary>
        /// Set by AsyncReadCallback when it stops reading; receiveDataAsync polls it every 10 ms.
        /// </summary>
        private bool m_Complete;                //受信が完了したときはtrue
        private bool m_ReadPending;             //非同期受信が未完了のときはtrue

        /// <summary>
        /// When true, a sender that finds the client missing or disconnected calls reconnectHost.
        /// Every successful connect or reconnect turns it on; disconnectHost and Dispose turn it
        /// off.
        /// </summary>
        private bool m_EnableAutoReconnect = false;

        public string ConnectedIPAddress { get { return this.m_Ipaddress; } }
        /// <summary>
        /// Mirrors m_IsConnect, which only connect, disconnect and reconnect update, so it can stay
        /// true after the peer has gone.
        /// </summary>
        public bool TcpClientIsConnect { get { return this.m_IsConnect; } }

        /// <summary>
        /// Reassigned on every writeLogFile call and closed before that call returns; no file stays
        /// open between writes.
        /// </summary>
        private FileStream m_LogFile;

        public bool EnableAutoReconnect { get { return m_EnableAutoReconnect; } set { m_EnableAutoReconnect = value; } }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public Communication()
        {
            // One asynchronous read fills at most 1024 bytes. The five handler slots match the
            // STATE_ constants 0 through 4.
            m_ReadBuff = new byte[1024];
            m_MemoryStream = new MemoryStream();
            m_Msg = string.Empty;
            m_RawData = new List<byte>();
            m_RecvTimeOut = 5000;
            m_EnableRecvThread = true;
            m_IsSndable = false;
            m_Ipaddress = string.Empty;
            m_RecvProcess = new RecvProcess[5];
            m_CurrentState = StudyStatus.Non;
            m_IsSent = false;
            m_EnableAutoReconnect = false;

            // Default log location is the working directory plus a timestamp suffix, with study ID
            // part "StudyID". setLogFileName replaces both. writeLogFile writes nothing until that
            // directory and its log subfolder exist.
            m_LogFilePath = Directory.GetCurrentDirectory() + string.Format("\\AppCommLog{0:yyyyMMddHHmmss}", DateTime.Now);
            m_StudyID = "\\StudyID";
        }

        /// <summary>
        /// Auto-reconnect is turned off first so that no send can reopen the link during shutdown.
        /// The disconnect can then wait up to 10 s for the receive thread, and the receive stream
        /// is disposed last.
        /// </summary>
        public void Dispose()
        {
            m_EnableAutoReconnect = false;                          // 自動再接続に失敗した時のループを無効化
            disconnectHost();                                       // 終了時に明示的に切断する
            m_MemoryStream.Dispose();
        }

        /// <summary>
        /// The body is empty, so the trace messages passed in by the send wrappers and the receive
        /// thread are discarded.
        /// </summary>
        private void DebugOut(string msg)
        {
        }


        /// <summary>
        /// 接続
        /// 
        /// 1) ソケット作成
        /// 2) 受信処理スレッド作成
        /// </summary>
        /// <param name="hostname">ホスト名またはIPアドレス</param>
        /// <returns>接続結果：true接続成功,false接続失敗</returns>
        public bool connectHost(string hostname)
        {
            m_Msg = string.Empty;

            // Any earlier receive thread is stopped and any earlier client closed and dropped
            // before a new one is made, so the field never refers to two live sockets.
            stopRecvThread();
            if (m_TcpClient != null)             // 念のため最初に切断する
            {
                m_TcpClient.Close();
                m_TcpClient = null;
            }
            
            try
            {
                // The TcpClient constructor resolves the host and connects synchronously. It
                // throws on failure, and the catch returns false with the reason in LastMessage.
                m_TcpClient = new TcpClient(hostname, m_Port);
                m_NetStream = m_TcpClient.GetStream();  

                m_IsConnect = true;
                m_Ipaddress = hostname;

                m_EnableRecvThread = true;
                m_IsSent = false;
                // The receive thread starts only after the stream exists, because receiveDataAsync
                // returns RECV_SOCKETNOTREADY without one. m_IsSent is reset first so the new
                // thread does not wait for a reply to a frame never sent on this socket.
                m_RecvThread = new Thread(new ThreadStart(this.recvThread));
                m_RecvThread.Start();

                m_EnableAutoReconnect = true;
            }
            catch (Exception e)
            {
                // On failure the receive flag is cleared and any running receive thread is joined,
                // so no loop keeps reading from a socket that did not open.
                m_Msg = "connectHost," + e.Message;
                writeLogFile(m_Msg);
                stopRecvThread();
                return false;
            }
            // Only a completed connect marks the link usable and logs the host.
            m_IsSndable = true;
            writeLogFile("Connect," + hostname);
            return true;
        }

        /// <summary>
        /// Same sequence as connectHost(string) but with an explicit port. reconnectHost still uses
        /// m_Port, not the port given here.
        /// </summary>
        public bool connectHost(string hostname, int port)
        {
            m_Msg = string.Empty;

            stopRecvThread();
            if (m_TcpClient != null)             // 念のため最初に切断する
            {
                m_TcpClient.Close();
                m_TcpClient = null;
            }

            try
            {
                m_TcpClient = new TcpClient(hostname, port);
                m_NetStream = m_TcpClient.GetStream();

                m_IsConnect = true;
                m_Ipaddress = hostname;

                m_EnableRecvThread = true;
                m_IsSent = false;
                m_RecvThread = new Thread(new ThreadStart(this.recvThread));
                m_RecvThread.Start();

                m_EnableAutoReconnect = true;
            }
            catch (Exception e)
            {
                m_Msg = "connectHost," + e.Message;
                writeLogFile(m_Msg);
                stopRecvThread();
                return false;
            }
            m_IsSndable = true;
            writeLogFile("Connect," + hostname + ":" + port.ToString());
            return true;
        }


        /// <summary>
        /// 切断
        /// 
        /// 1) 受信処理スレッド停止
        /// 2) ソケットクローズ
        /// </summary>
        /// <returns>切断結果：true切断成功,false切断失敗</returns>
        public bool disconnectHost()
        {
            // IsSendable drops to false first. Auto-reconnect is switched off before the receive
            // thread is stopped, so nothing reopens the link while it closes; stopRecvThread can
            // block up to 10 s.
            m_Msg = string.Empty;
            m_IsSndable = false;

            try
            {
                m_EnableAutoReconnect = false;
                stopRecvThread();

                // The stream is closed before its client. Both fields keep their closed objects
                // rather than being set to null.
                if (m_NetStream != null)
                {
                    m_NetStream.Close();
                }
                if (m_TcpClient != null)
                {
                    m_TcpClient.Close();
                }
            }
            catch (Exception e)
            {
                m_Msg = "disconnectHost," + e.Message;
                writeLogFile(m_Msg);
                stopRecvThread();
                return false;
            }

            // Marked disconnected only after both closes succeed; a failing close returns false
            // and leaves m_IsConnect as it was.
            m_IsConnect = false;
            writeLogFile("Disconnect");
            return true;
        }


        /// <summary>
        /// ポンプ検出要求
        /// 
        /// 1) ポンプ検出コマンド送信
        /// </summary>
        public bool getPumpList(StudyStatus status, GetPumpListOption option = GetPumpListOption.FullList)
        {
            // getPumpList and every other public send wrapper follow the same protocol: wait for
            // the semaphore, call the underscore sender, and release the semaphore only if the
            // send failed.
            DebugOut("m_sem.WaitOne() getPumpList, status : " + m_CurrentState.ToString());

            // Waits up to WAITFORSENDABLE ms for the previous command's reply to free the
            // semaphore. On timeout nothing is sent, IsSendable is forced back to true, and false
            // is returned.
            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            // On success the semaphore stays held until recvThread releases it when the reply
            // arrives. On failure it is released here, so the next command is not held up by a
            // send that never went out.
            bool ret = _getPumpList(status, option);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() getPumpList");
            }

            return (ret);
        }

        /// <summary>
        /// Builds and writes the frame without touching the semaphore. It is public, so calling it
        /// directly skips the one-command-at-a-time rule that getPumpList enforces.
        /// </summary>
        public bool _getPumpList(StudyStatus status, GetPumpListOption option = GetPumpListOption.FullList)
        {
            m_Msg = string.Empty;
            List<byte> msg = new List<byte>();

            try
            {
                // Unlike the other senders, this one reconnects a missing or dropped client but
                // still returns false, so the caller has to send again once the new link is up.
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        reconnectHost();
                        return false;
                    }
                    return false;
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        reconnectHost();
                        return false;
                    }
                    return false;
                }

                // An unusable stream returns false before anything changes, so IsSendable keeps
                // its previous value.
                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                // The busy flag and phase are set before the write. The receive thread begins
                // reading as soon as m_IsSent is true and must route the reply with this phase.
                m_IsSndable = false;
                m_CurrentState = status;

                // Drops unread bytes already waiting on the socket so they are not mistaken for
                // the reply to this command.
                clearRecvBuffer();

                msg.Clear();
                msg.Add(COMMAND_GETPUMPLIST);
                // Header for a 1-byte payload. Example: FullList gives the frame F0 00 01 01, and
                // OnlyNew gives F0 00 01 03.
                msg.Add(0);         // 下位バイト
                msg.Add(1);         // 上位バイト
                switch (option)
                {
                    case GetPumpListOption.NoSearch:
                        msg.Add(0x00);
                        break;
                    case GetPumpListOption.FullList:
                        msg.Add(0x01);
                        break;
                    case GetPumpListOption.OnlyNew:
                        msg.Add(0x03);
                        break;
                    default:
                        msg.Add(0x01);
                        break;
                }
                writeLogFile("Send,getPumpList," + convertByte2String(msg.ToArray()));

                // m_IsSent is set only after Write returns, so the receive thread never waits for
                // a frame that failed to go out.
                m_NetStream.Write(msg.ToArray(), 0, msg.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                // A write failure restores IsSendable and returns false; the wrapper then releases
                // the semaphore.
                m_Msg = "getPumpList " + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// ポンプログ要求
        /// 
        /// 1) ポンプログ要求アドレスを保持
        /// 2) ポンプにメッセージを送信（ログ要求）
        /// 
        /// </summary>
        /// <param name="pumpserial">ポンプアドレス</param>
        /// <param name="threshtime">閾値しきい値設定時間</param>
        public bool getPumpLog(string pumpserial, byte[] threshtime, StudyStatus status)
        {
            // Same semaphore protocol as getPumpList; on success the semaphore is held until the
            // log reply arrives.
            DebugOut("m_sem.WaitOne() getPumpLog, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _getPumpLog(pumpserial, threshtime, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() getPumpLog");
            }

            return (ret);
        }

        /// <summary>
        /// Sends a log request: the serial, then the threshold time bytes. A null pumpserial or
        /// threshtime throws inside the try, so the call returns false.
        /// </summary>
        public bool _getPumpLog(string pumpserial, byte[] threshtime, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                // With auto-reconnect on, a missing or dropped client is reconnected, and if that
                // succeeds the send continues on the new connection in the same call.
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                // Busy flag and phase are set before the write so the reply is routed to this
                // phase's handler.
                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                m_cmd.Add(COMMAND_GETPUMPLOG);


                // Each character becomes one byte by keeping the low 8 bits of its UTF-16 code, so
                // ASCII characters pass through unchanged.
                char[] str = pumpserial.ToCharArray();  // ポンプアドレスの文字数をバイトサイズに変換
                // The length byte counts serial characters plus threshold bytes, truncated to 8
                // bits, so the payload must stay at or below 255 bytes for the field to match.
                // Example: serial "AB12" with a 4-byte threshtime gives 8, and the frame starts F1
                // 00 08 41 42 31 32.
                byte ssize = (byte)(str.Length + threshtime.Length);
                    
                m_cmd.Add(0);          // 下位バイト
                m_cmd.Add(ssize);   //データ長　数値変換は使用側で


                for (int i = 0; i < str.Length; i++) // 送信メッセージを格納
                {
                    m_cmd.Add((byte)str[i]);
                }

                // Threshold bytes are appended unchanged after the serial; their layout is up to
                // the caller.
                m_cmd.AddRange(threshtime);  // 閾値設定時間の結合　配列結合は使用側で

                writeLogFile("Send,getPumpLog " + pumpserial + "," + convertByte2String(m_cmd.ToArray()));

                // Written as one buffer after logging; m_IsSent follows only when the write
                // succeeds.
                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "getPumpLog " + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;

        }

        /// <summary>
        /// Same semaphore protocol as getPumpList; the schedule reply releases the semaphore.
        /// </summary>
        public bool setSchedule(string pumpserial, byte[] schedule, StudyStatus status)
        {
            DebugOut("m_sem.WaitOne() setSchedule, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _setSchedule(pumpserial, schedule, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() setSchedule");
            }

            return (ret);
        }

        /// <summary>
        /// Sends the serial followed by the caller's schedule bytes, with the same connection
        /// checks and auto-reconnect behaviour as _getPumpLog.
        /// </summary>
        public bool _setSchedule(string pumpserial, byte[] schedule, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                m_cmd.Add(COMMAND_SETPUMPSCHEDULE);

                char[] str = pumpserial.ToCharArray();   // ポンプアドレスの文字数をバイトサイズに変換
                // Serial characters plus schedule bytes, kept to the low 8 bits. Example: a
                // 4-character serial and a 20-byte schedule give 24, sent as 00 18 after the
                // command byte F2.
                byte ssize = (byte)(str.Length + schedule.Length);
                m_cmd.Add(0x00);            // 下位バイト
                m_cmd.Add(ssize);     //データ長　数値変換は使用側で

                for (int i = 0; i < str.Length; i++)     // 送信メッセージを格納
                {
                    m_cmd.Add((byte)str[i]);
                }

                // Schedule bytes follow the serial unchanged; the caller supplies the byte layout
                // the pump expects.
                m_cmd.AddRange(schedule);  // スケジュールの結合　配列結合は使用側で

                writeLogFile("Send,setSchedule " + pumpserial + "," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "setSchedule," + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }



        /// <summary>
        /// Same semaphore protocol as getPumpList; the reply to the delete request frees the
        /// semaphore.
        /// </summary>
        public bool deletePumpInfo(string pumpserial, StudyStatus status)
        {
            DebugOut("m_sem.WaitOne() deletePumpInfo, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _deletePumpInfo(pumpserial, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() deletePumpInfo");
            }

            return (ret);
        }

        /// <summary>
        /// Sends only the serial. Failures return false and leave LastMessage set for the wrapper's
        /// caller.
        /// </summary>
        public bool _deletePumpInfo(string pumpserial, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                // Busy flag and phase are set before writing so the receive thread hands the reply
                // to the handler for this phase.
                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                char[] str = pumpserial.ToCharArray();  // ポンプアドレスの文字数をバイトサイズに変換
                m_cmd.Add(COMMAND_DELETEPUMPINFO);
                m_cmd.Add(0x00);
                // The payload is the serial alone, so the length byte is its character count.
                // Example: "AB12" gives F7 00 04 41 42 31 32.
                m_cmd.Add((byte)str.Length);         //データ長　数値変換は使用側で

                for (int i = 0; i < str.Length; i++)  // 送信メッセージを格納
                {
                    m_cmd.Add((byte)str[i]);
                }

                writeLogFile("Send,deletePumpInfo," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "deletePumpInfo," + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }

        /***************************************************************************
         * スレーブの時刻設定を行う
         * 
         * 1) 時刻データをバッファに保存（上位バイトから）
         * 2) ポンプに時刻設定要求を送る
         */
        public bool setTime(Int64 epochTime, StudyStatus status)
        {
            // Same semaphore protocol as getPumpList; the base unit's reply to the time frame
            // releases it.
            DebugOut("m_sem.WaitOne() setTime, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _setTime(epochTime, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() setTime");
            }

            return (ret);
        }

        /// <summary>
        /// Sends a 4-byte clock value, most significant byte first, with the same connection checks
        /// as the other senders.
        /// </summary>
        public bool _setTime(Int64 epochTime, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                m_cmd.Add(COMMAND_SETTIME);  // コマンドコード

                 // The payload is always 4 bytes: the low 32 bits of epochTime, high byte first;
                 // higher bits are dropped. Example: 0x12345678 gives F8 00 04 12 34 56 78.
                 byte cmdsize = sizeof(Int32);
                 m_cmd.Add(0x00);      // 下位バイト
                 m_cmd.Add(cmdsize);  // データ長

                 m_cmd.Add((byte)((epochTime >> 24) & 0x000000FF));  // 時刻データ（エポックタイム）
                 m_cmd.Add((byte)((epochTime >> 16) & 0x000000FF));  // 時刻データ（エポックタイム）
                 m_cmd.Add((byte)((epochTime >> 8) & 0x000000FF));  // 時刻データ（エポックタイム）
                 m_cmd.Add((byte)(epochTime & 0x000000FF));  // 時刻データ（エポックタイム）

                // The log line carries the decimal value as well as the hex frame, so a logged
                // frame can be checked against the value passed in.
                writeLogFile("Send,setTime " + epochTime + "," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "setTime " + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same semaphore protocol as getPumpList; the start-time reply releases it.
        /// </summary>
        public bool getStartTime(string pumpserial , StudyStatus status)
        {
            DebugOut("m_sem.WaitOne() getStartTime, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _getStartTime(pumpserial, status);
            
            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() getStartTime");
            }

            return (ret);
        }

        /// <summary>
        /// Asks for one pump's start time. The payload is only the serial, so the length equals its
        /// character count, as in _getBasParams.
        /// </summary>
        public bool _getStartTime(string pumpserial, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();

                m_cmd.Add(COMMAND_GETSTARTTIME);
                char[] str = pumpserial.ToCharArray();   // ポンプアドレスの文字数をバイトサイズに変換
                // Truncated to 8 bits like every length here. Example: a 6-character serial gives
                // F9 00 06 followed by its 6 bytes.
                byte cmdsize = (byte)(str.Length);
                m_cmd.Add(0x00);          // 下位バイト
                m_cmd.Add(cmdsize);   //データ長
                for (int i = 0; i < str.Length; i++)   // 送信メッセージを格納
                {
                    m_cmd.Add((byte)str[i]);
                }

                writeLogFile("Send,getStartTime " + pumpserial + "," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "getStartTime " + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }


        /// <summary>
        /// スレーブのオンオフ設定を行う
        /// </summary>
        public bool ucdSleepON(bool sleep, StudyStatus status)
        {
            // Same semaphore protocol as getPumpList; the reply to the sleep frame releases it.
            DebugOut("m_sem.WaitOne() ucdSleepON, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _ucdSleepON(sleep, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() ucdSleepON");
            }

            return (ret);
        }

        /// <summary>
        /// Sends a single flag byte with the same connection checks as the other senders.
        /// </summary>
        public bool _ucdSleepON(bool sleep, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                m_cmd.Add(COMMAND_UCD_SLEEP);  // コマンドコード

                // One payload byte: 01 to sleep, 00 to wake, giving the full frames FD 00 01 01
                // and FD 00 01 00.
                byte cmdsize = 1;
                m_cmd.Add(0x00);      // 下位バイト
                m_cmd.Add(cmdsize);  // データ長

                if (sleep)
                    m_cmd.Add(0x01);  // スリープ指定
                else
                    m_cmd.Add(0x00);  // スリープ解除

                writeLogFile("Send,ucdSleepON ," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "ucdSleepON " + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }

        ///<summary>
        /// ポンプParam取得要求
        /// ポンプParamの取得を要求する
        /// 
        /// 1)Paramコマンド送信
        /// 
        /// 
        /// </summary>
        /// <param name="pumpserial">ポンプアドレス</param>
        public bool getBasParams(string pumpserial, StudyStatus status)
        {
            // Same semaphore protocol as getPumpList; the reply carrying the base parameters
            // releases it.
            DebugOut("m_sem.WaitOne() getBasParams, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _getBasParams(pumpserial, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() getBasParams");
            }

            return (ret);
        }

        /// <summary>
        /// Asks for one pump's base parameters; the reply goes to the handler for the given phase.
        /// </summary>
        public bool _getBasParams(string pumpserial, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();

                m_cmd.Add(COMMAND_GETBASPARAMS);

                char[] str = pumpserial.ToCharArray();   // ポンプアドレスの文字数をバイトサイズに変換
                // The length equals the serial's character count. Example: "AB12" gives F3 00 04
                // 41 42 31 32.
                byte cmdsize = (byte)(str.Length);
                m_cmd.Add(0x00);          // 下位バイト
                m_cmd.Add((byte)cmdsize); //データ長

                for (int i = 0; i < str.Length; i++)     // 送信メッセージを格納
                {
                    m_cmd.Add((byte)str[i]);
                }

                writeLogFile("Send,getBasParams " + pumpserial + "," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "getBasParams," + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }

        ///<summary>
        /// ポンプParamの閲覧・設定を要求する
        /// 
        /// 1)metaDataコマンド送信
        /// 
        /// 
        /// </summary>
        /// <param name="pumpserial">ポンプアドレス</param>
        /// <param name="serialnumber">側シリアル番号</param>
        /// <param name="calibrationfactor">校正値</param>
        public bool setBasParams(string pumpserial, string serialnumber , int calibrationfactor, StudyStatus status)
        {
            // Same semaphore protocol as getPumpList; the reply to the write releases it.
            DebugOut("m_sem.WaitOne() setBasParams, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _setBasParams(pumpserial, serialnumber, calibrationfactor, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() setBasParams");
            }

            return (ret);
        }

        /// <summary>
        /// Sends the pump serial, a second serial number and a 16-bit calibration value. Unlike the
        /// other senders, it builds these bytes before clearing the receive buffer, which does not
        /// change the frame.
        /// </summary>
        public bool _setBasParams(string pumpserial, string serialnumber, int calibrationfactor, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                char[] serial = serialnumber.ToCharArray();
                char[] dest = pumpserial.ToCharArray();

                // The calibration factor is split into two bytes, high first, and bits above 16
                // are masked off. Example: 0x1234 gives 12 34, and so does 0x11234. A negative
                // value is sent as its low 16 bits in two's complement, so -1 gives FF FF.
                int MASK_MSB = 0xFF00;
                int MASK_LSB = 0x00FF;

                byte[] cltvalue = new byte[2];

                cltvalue[0] = System.Convert.ToByte((calibrationfactor & MASK_MSB) >>8);
                cltvalue[1] = System.Convert.ToByte(calibrationfactor & MASK_LSB);

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                m_cmd.Add(COMMAND_SETBASPARAMS);
                m_cmd.Add((byte)0x00);         // 下位バイト
                // The length byte is fixed at 0x0E (14) whatever the string lengths. It matches
                // the payload only when the pump serial and serial number have 12 characters
                // between them, plus the 2 calibration bytes.
                m_cmd.Add(0x0e);               //データ長　数値変換は使用側で

                // Payload order is pump serial, serial number, then the calibration high and low
                // bytes. Each character keeps only its low 8 bits.
                for (int i = 0; i < dest.Length; i++)
                {
                    m_cmd.Add((byte)dest[i]);
                }
                for (int i = 0; i < serial.Length; i++)
                {
                    m_cmd.Add((byte)serial[i]);
                }
                for (int i = 0; i < cltvalue.Length; i++)
                {
                    m_cmd.Add((byte)cltvalue[i]);
                }

                writeLogFile("Send,setBasParams " + pumpserial + "," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "setBasParams," + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// ポンプParam取得要求
        /// ポンプParamの取得を要求する
        /// 
        /// 1)Paramコマンド送信
        /// 
        /// 
        /// </summary>
        /// <param name="pumpserial">ポンプアドレス</param>
        public bool getExtParams(string pumpserial, StudyStatus status)
        {
            // Same semaphore protocol as getPumpList; the reply carrying the extended parameters
            // releases it.
            DebugOut("m_sem.WaitOne() getExtParams, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _getExtParams(pumpserial, status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() getExtParams");
            }

            return (ret);
        }

        /// <summary>
        /// Asks for one pump's extended parameters, framed the same way as _getBasParams but with
        /// command F5.
        /// </summary>
        public bool _getExtParams(string pumpserial, StudyStatus status)
        {
            m_Msg = string.Empty;

            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }


                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                m_cmd.Add(COMMAND_GETEXTPARRAMS);

                char[] str = pumpserial.ToCharArray();     // ポンプアドレスの文字数をバイトサイズに変換
                // Serial length only. Example: a 6-character serial gives F5 00 06 followed by its
                // bytes.
                byte cmdsize = (byte)(str.Length);

                m_cmd.Add(0x00);      // 下位バイト
                m_cmd.Add(cmdsize);  //データ長　数値変換は使用側で

                for (int i = 0; i < str.Length; i++)          // 送信メッセージを格納
                {
                    m_cmd.Add((byte)str[i]);
                }

                writeLogFile("Send,getExtParams " + pumpserial + "," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "getExtParams," + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;
        }

        public bool setExtParams(string pumpserial,decimal motordrvfreq,decimal motorpulsewidth,
                                 bool enablevcheck,byte vcheckinterval,byte polinginterval,StudyStatus status)
        {
            // Same semaphore protocol as getPumpList; the reply to the extended parameter write
            // releases it.
            DebugOut("m_sem.WaitOne() setExtParams, status : " + m_CurrentState.ToString());

            if (!m_sem.WaitOne(WAITFORSENDABLE))
            {
                DebugOut("m_sem.WaitOne() Timeout");
                m_IsSndable = true;
                return (false);
            }

            bool ret = _setExtParams(pumpserial, motordrvfreq , motorpulsewidth , enablevcheck , vcheckinterval , polinginterval , status);

            if (!ret)
            {
                m_sem.Release();
                DebugOut("m_sem.Release() setExtParams");
            }

            return (ret);
        }

        /// <summary>
        /// Sends the serial followed by a fixed 10-byte tail built from the motor and interval
        /// arguments.
        /// </summary>
        public bool _setExtParams(string pumpserial, decimal motordrvfreq, decimal motorpulsewidth,
                                 bool enablevcheck, byte vcheckinterval, byte polinginterval, StudyStatus status)
        {
            m_Msg = string.Empty;

            // Tail layout: frequency (4 bytes, high first), pulse width (4 bytes, high first),
            // polling interval, then vcheck interval.
            byte[] msg = new byte[10];

            // The masks are long, so 0xFF000000 stays a positive mask and the shift isolates the
            // top byte of the 32-bit value. A negative scaled value is therefore sent as its
            // two's-complement bytes.
            long MASK_MSB_24  = 0xFF000000;
            long MASK_MSB_16  = 0x00FF0000;
            long MASK_MSB_8   = 0x0000FF00;
            long MASK_LSB     = 0x000000FF;


            try
            {
                if (m_TcpClient == null)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (!m_TcpClient.Connected)
                {
                    if (m_EnableAutoReconnect)
                    {
                        if (!reconnectHost())
                            return (false);
                    }
                }

                if (m_NetStream == null)
                {
                    return false;
                }
                if (!m_NetStream.CanWrite)
                {
                    return false;
                }

                m_IsSndable = false;
                m_CurrentState = status;

                clearRecvBuffer();

                List<byte> m_cmd = new List<byte>();
                char[] str = pumpserial.ToCharArray();  // ポンプアドレスの文字数をバイトサイズに変換

                m_cmd.Add(COMMAND_SETEXTPRAMS);
                m_cmd.Add(0x00);          // 下位バイト
                // The length is fixed at 0x10 (16). It matches the payload when the serial has 6
                // characters followed by the 10-byte tail.
                m_cmd.Add(0x10);            //データ長　数値変換は使用側で

                for (int i = 0; i < str.Length; i++)     // 送信メッセージを格納
                {
                    m_cmd.Add((byte)str[i]);
                }

                Int64 temp = 0;
                Int64 pulsewidth = 0;

                // Frequency is scaled by 1,000,000 and pulse width by 1,000, then rounded to Int32
                // (halves to even). A result outside Int32 throws OverflowException, which the
                // catch turns into a failed send. Example: 0.5 gives 500000 = 0x0007A120, sent as
                // 00 07 A1 20.
                temp = System.Convert.ToInt32(motordrvfreq * 1000000);
                pulsewidth = System.Convert.ToInt32(motorpulsewidth * 1000);

                msg[0] = System.Convert.ToByte((temp & MASK_MSB_24) >> 24);
                msg[1] = System.Convert.ToByte((temp & MASK_MSB_16) >> 16);
                msg[2] = System.Convert.ToByte((temp & MASK_MSB_8) >> 8);
                msg[3] = System.Convert.ToByte((temp & MASK_LSB));
                // Same byte split for the pulse width. Example: 1.5 gives 1500 = 0x05DC, sent as
                // 00 00 05 DC.
                msg[4] = System.Convert.ToByte((pulsewidth & MASK_MSB_24) >> 24);
                msg[5] = System.Convert.ToByte((pulsewidth& MASK_MSB_16) >> 16);
                msg[6] = System.Convert.ToByte((pulsewidth& MASK_MSB_8) >> 8);
                msg[7] = System.Convert.ToByte((pulsewidth& MASK_LSB));

                msg[8]  = polinginterval;

                // When vcheck is disabled the interval byte is sent as 0, whatever vcheckinterval
                // holds.
                if (enablevcheck)
                {
                    msg[9]= vcheckinterval;
                }
                else
                {
                    msg[9] = 0;
                }

                m_cmd.AddRange(msg);

                writeLogFile("Send,setExtParams " + pumpserial + "," + convertByte2String(m_cmd.ToArray()));

                m_NetStream.Write(m_cmd.ToArray(), 0, m_cmd.Count);
                m_IsSent = true;
            }
            catch (Exception e)
            {
                m_Msg = "setExtParams," + e.Message;
                writeLogFile(m_Msg);
                m_IsSndable = true;
                return false;
            }

            return true;

        }

        /// <summary>
        /// 受信
        /// 
        /// 1) 受信バッファ初期化
        /// 2) 受信開始時間取得
        /// 3) 受信完了待ち
        ///   a) 受信タイムアウト確認
        ///   b) スレッド終了フラグ確認
        /// 4) 受信データ保存
        /// </summary>
        public RecvCode receiveDataAsync()
        {
            // Runs on the receive thread and blocks until it has a result. It starts one
            // asynchronous read unless an earlier one is still pending, then polls every 10 ms
            // until AsyncReadCallback sets m_Complete, the timeout passes, or the thread is told
            // to stop.
            m_Msg = string.Empty;
            try
            {
                // A missing stream, or one that can no longer write, returns RECV_SOCKETNOTREADY
                // without reading.
                if (m_NetStream == null)
                {
                    return RecvCode.RECV_SOCKETNOTREADY;                    // 受信関連ソケット異常
                }
                if (!m_NetStream.CanWrite)
                {
                    return RecvCode.RECV_SOCKETNOTREADY;                    // 受信関連ソケット異常
                }

                DateTime tr = System.DateTime.Now;
                m_Complete = false;

                // A fresh stream for every call, so bytes from an earlier reply never join this
                // one. The callback writes into whatever stream this field holds.
                m_MemoryStream = new MemoryStream();

                if (!m_ReadPending)
                {
                    m_ReadPending = true;
                    m_NetStream.BeginRead(m_ReadBuff, 0, m_ReadBuff.Length, AsyncReadCallback, m_NetStream);
                }
                while (!m_Complete)
                {
                    Thread.Sleep(10);
                    // Timed from before the read began. Example: with the default 5000 ms, a reply
                    // completed at 4900 ms is returned, but one still incomplete after 5000 ms
                    // gives RECV_TIMEOUT.
                    if ((DateTime.Now - tr).TotalMilliseconds > m_RecvTimeOut)
                    {
                        m_Msg = "receiveDataAsync, 受信タイムアウト";
                        return RecvCode.RECV_TIMEOUT;                                   // 受信タイムアウト
                    }
                    if (m_EnableRecvThread == false)
                    {
                        m_Msg = "receiveDataAsync, スレッド終了フラグによる中止";
                        return RecvCode.RECV_USERCANCEL;                                // ユ－ザ－キャンセル
                    }
                }

                // 受信メッセージ
                m_Msg = m_Enc.GetString(m_MemoryStream.ToArray());

                // 受信データ
                m_RawData.Clear();
                // The raw bytes and the UTF-8 text both come from the same buffer; RawData changes
                // only on this success path.
                m_RawData.AddRange(m_MemoryStream.ToArray());

                // The per-call stream is closed once copied. The next call replaces the field
                // before reading, so the closed stream is never written again by this path.
                m_MemoryStream.Close();
                m_MemoryStream.Dispose();
            }

            catch (Exception e)
            {
                // Exceptions come back as RECV_EXCEPTION with the text in LastMessage; RawData
                // keeps its earlier contents.
                m_ReadPending = false;
                m_Msg = "receiveDataAsync," + e.Message;
                return RecvCode.RECV_EXCEPTION;                                     // 受信例外エラー
            }

            return RecvCode.RECV_NOERROR;
        }


        /// <summary>
        /// 非同期受信処理のコールバックで使用するコール
        /// </summary>
        /// <param name="iar">IAsyncResult（非同期操作の情報)</param>
        private void AsyncReadCallback(IAsyncResult iar)
        {
            // Runs on a thread-pool thread. Each call appends what EndRead returned and chains
            // another read while the socket already has bytes waiting or the header's length has
            // not yet arrived. Otherwise the reply counts as complete.
            try
            {
                NetworkStream ns = (NetworkStream)iar.AsyncState;

                int bytes = ns.EndRead(iar);      //受信したデータのサイズがbytesに返される

                // Zero bytes means the peer closed the connection. Completion is signalled with
                // whatever has been gathered so far, possibly nothing.
                if (bytes <= 0)
                {
                    //受信したデータが0バイトのとき
                    //切断されていると考えられるので受信終了
                    m_ReadPending = false;
                    m_Complete = true;
                }
                else
                {

                    //受信したデータを蓄積する
                    try
                    {
                        m_MemoryStream.Write(m_ReadBuff, 0, bytes);

                        // 未受信のデータがあれば、残りのデータを取得する
                        // Reading also goes on while fewer bytes have come than the header
                        // announces (3 bytes, then the payload length in bytes 1-2, big-endian),
                        // so a reply split over several TCP segments is read whole.
                        byte[] recv = m_MemoryStream.ToArray();
                        if (ns.DataAvailable == true || recv.Length < 3 || recv.Length < 3 + recv[1] * 256 + recv[2])
                        {
                            ns.BeginRead(m_ReadBuff,
                                        0, m_ReadBuff.Length,
                                        AsyncReadCallback, ns);
                        }
                        else
                        {
                            // The whole reply is in and nothing more is buffered, so
                            // receiveDataAsync can leave its polling loop on its next 10 ms check.
                            m_ReadPending = false;
                            m_Complete = true;
                        }
                    }
                    catch (Exception e1)
                    {
                        //受信データ蓄積処理中に例外が発生
                        m_ReadPending = false;
                        m_Msg = "AsyncReadCallback2," + e1.Message;
                    }
                }
            }
            catch (Exception e2)
            {
                //非同期受信処理中に例外が発生
                m_ReadPending = false;
                m_Msg = "AsyncReadCallback1," + e2.Message;
            }
        }

        /// <summary>
        /// バイト配列の文字列変換
        /// </summary>
        /// <param name="source">変換対象バイトストリーム</param>
        public string convertByte2String(byte[] source)
        {
            // Formats a frame as up to three bracketed hex groups: command byte, the two length
            // bytes, then the payload. Example: F8 00 04 12 34 56 78 becomes [F8][00 04][12 34 56
            // 78]. An empty array gives an empty string; a non-empty array needs at least 3 bytes
            // or indexing throws.
            if (source.Count() == 0)
            {
                return (string.Empty);
            }

            string ret = string.Empty;
            ret = ret + String.Format("[{0,0:X2}]", (byte)source[0]);     //コマンドコード
            ret = ret + "[";
            for (int i = 1; i < 3; i++) //データ長
            {
                ret = ret + String.Format("{0,0:X2}", (byte)source[i]);
                if (i != 2)
                {
                    ret = ret + " ";
                }
            }
            ret = ret + "]";

            // A frame that is only a header prints just the first two groups.
            if (source.Length > 3)     //データ長が４以下以下の時は格納しない
            {
                ret = ret + "[";
                for (int i = 3; i < source.Length; i++)
                {
                    ret = ret + String.Format("{0,0:X2}", source[i]);
                    if (i != source.Length - 1)
                    {
                        ret = ret + " ";
                    }
                }
                ret = ret + "]";
            }
            return (ret);
        }

        /// <summary>
        /// 受信スレッド
        /// </summary>
        private void recvThread()
        {
            // Body of the background thread started by connectHost and reconnectHost. It idles in
            // 1 ms steps until a sender sets m_IsSent, then handles one reply before idling again.
            Thread.CurrentThread.Name = "recvThread";
            DebugOut("########## recvThread() Start ##########");
            while (m_EnableRecvThread)
            {
                if(m_IsSent)
                {
                    RecvCode stat = receiveDataAsync();
                    
                    string logmessage;

                    switch (stat)
                    {
                        case RecvCode.RECV_NOERROR:
                            // Received frames are written to the log in the same bracketed hex
                            // form as sent ones.
                            logmessage = "Recv,," + convertByte2String(m_RawData.ToArray());
                            writeLogFile(logmessage,true,true);     // ログ登録
                            break;
                        case RecvCode.RECV_EXCEPTION:
                        case RecvCode.RECV_TIMEOUT:
                        case RecvCode.RECV_USERCANCEL:
                        case RecvCode.RECV_SOCKETNOTREADY:
                            logmessage = "Recv,," + stat.ToString();
                            break;
                        default:
                            logmessage = "Recv,,Unknown RecvCode";
                            break;
                    }
                    
                    // While m_RawData is empty, m_IsSent stays true and the semaphore stays held,
                    // so the receive is retried on the next pass. Handlers always get stat with
                    // the bytes, so they can tell a fresh reply (RECV_NOERROR) from the other
                    // results.
                    if (m_RawData.Count == 0)
                    {
                        Thread.Sleep(1);
                        continue;
                    }


                    // m_IsSent is cleared and the semaphore released before the handler runs, so a
                    // handler may itself send the next command. That send sets m_IsSent again, and
                    // this loop picks it up after the handler returns.
                    StudyStatus currentState = m_CurrentState;
                    m_IsSent = false;

                    m_sem.Release();

                    // The name only feeds DebugOut; dispatch below does not depend on the reply's
                    // command byte.
                    string funcName = string.Empty;
                    switch (m_RawData[0])
                    {
                        case COMMAND_GETPUMPLIST:
                            funcName = "GETPUMPLIST";
                            break;
                        case COMMAND_GETPUMPLOG:
                            funcName = "GETPUMPLOG";
                            break;
                        case COMMAND_SETPUMPSCHEDULE:
                            funcName = "SETPUMPSCHEDULE";
                            break;
                        case COMMAND_GETBASPARAMS:
                            funcName = "GETBASPARAMS";
                            break;
                        case COMMAND_SETBASPARAMS:
                            funcName = "SETBASPARAMS";
                            break;
                        case COMMAND_GETEXTPARRAMS:
                            funcName = "GETEXTPARRAMS";
                            break;
                        case COMMAND_SETEXTPRAMS:
                            funcName = "SETEXTPRAMS";
                            break;
                        case COMMAND_DELETEPUMPINFO:
                            funcName = "DELETEPUMPINFO";
                            break;
                        case COMMAND_SETTIME:
                            funcName = "SETTIME";
                            break;
                        case COMMAND_GETSTARTTIME:
                            funcName = "GETSTARTTIME";
                            break;
                        case COMMAND_UCD_SLEEP:
                            funcName = "UCD_SLEEP";
                            break;
                        case COMMAND_RECVERROR:
                            funcName = "RECVERROR";
                            break;
                        default:
                            funcName = "UNKNOWN_COMMAND";
                            break;
                    }

                    DebugOut("m_sem.Release() recvThread : " + funcName + ", status : " + m_CurrentState.ToString());

                    // The phase recorded by the last sender, not anything in the reply, selects
                    // the handler. Handlers run on this background thread, so any that touch
                    // Windows Forms controls must marshal to the UI thread. Each handler gets its
                    // own copy of the bytes.
                    switch (currentState)
                    {
                        case StudyStatus.AnimalRegistration:
                            if (m_RecvProcess[STATE_ANIMALREGISTRATION] != null)
                                m_RecvProcess[STATE_ANIMALREGISTRATION](m_RawData.ToArray(), stat);
                            break;
                        case StudyStatus.Activation:
                            if (m_RecvProcess[STATE_ACTIVATION] != null)
                                m_RecvProcess[STATE_ACTIVATION](m_RawData.ToArray(), stat);
                            break;
                        case StudyStatus.KVO:
                            if (m_RecvProcess[STATE_KVO] != null)
                                m_RecvProcess[STATE_KVO](m_RawData.ToArray(), stat);
                            break;
                        case StudyStatus.StudyStart:
                            if (m_RecvProcess[STATE_STUDY] != null)
                                m_RecvProcess[STATE_STUDY](m_RawData.ToArray(), stat);
                            break;
                        case StudyStatus.Non:
                            if (m_RecvProcess[STATE_NOSTUDY] != null)
                                m_RecvProcess[STATE_NOSTUDY](m_RawData.ToArray(), stat);
                            break;
                        default:
                            break;
                    }
                    // IsSendable returns to true only after the handler has returned, even if that
                    // handler sent another command.
                    m_IsSndable = true;
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
            // Reached once stopRecvThread clears the flag, leaving IsSendable true for any later
            // connect.
            m_IsSndable = true;
            DebugOut("########## recvThread() Terminated ##########");
        }

        /// <summary>
        /// 受信処理の設定
        /// 
        /// 処理ごとにコールバック関数を設定する
        /// </summary>
        /// <param name="func">コールバック関数</param>
        /// <param name="status">動作条件</param>
        public void setRecvProcess(Action<byte[], RecvCode> func, StudyStatus status)
        {
            // Stores the action's Invoke as a RecvProcess, replacing any earlier handler for that
            // phase; an unlisted status is ignored. Handlers are looked up when a reply arrives,
            // so one registered while a command is in flight receives that command's reply.
            switch (status)
                {
                    case StudyStatus.AnimalRegistration:
                        m_RecvProcess[STATE_ANIMALREGISTRATION] = func.Invoke;
                        break;
                    case StudyStatus.Activation:
                        m_RecvProcess[STATE_ACTIVATION] = func.Invoke;
                        break;
                    case StudyStatus.KVO:
                        m_RecvProcess[STATE_KVO] = func.Invoke;
                        break;
                    case StudyStatus.StudyStart:
                        m_RecvProcess[STATE_STUDY] = func.Invoke;
                        break;
                    case StudyStatus.Non:
                        m_RecvProcess[STATE_NOSTUDY] = func.Invoke;
                        break;
                    default:
                        break;
                }
        }


        /// <summary>
        /// 受信スレッドの停止
        /// </summary>
        public void stopRecvThread()
        {
            // Clearing the flag ends both the loop and any pending reply wait within about 10 ms.
            // Join then waits at most 10 s, and the reference is dropped even if the thread has
            // not finished.
            m_EnableRecvThread = false;
            if (m_RecvThread != null)
            {
                m_RecvThread.Join(10000);
                m_RecvThread = null;
            }
        }

        /// <summary>
        /// Reads and discards, in 1024-byte chunks, whatever the socket has already buffered; it
        /// does not wait for bytes still in transit. Failures only set LastMessage, and the senders
        /// ignore the result.
        /// </summary>
        private bool clearRecvBuffer()
        {
            m_Msg = string.Empty;
            byte[] buff = new byte[1024];

            try
            {
                if (m_NetStream.CanRead)
                {
                    while (m_NetStream.DataAvailable)
                        m_NetStream.Read(buff, 0, buff.Length);
                }
            }
            catch (Exception e)
            {
                m_Msg = "clearRecvBuffer," + e.Message;
                return false;
            }
            return true;
        }

        private bool reconnectHost()
        {
            // Rebuilds the link to the last connected host on m_Port and restarts the receive
            // thread. It runs on the calling sender's thread and can block up to 10 s in
            // stopRecvThread, plus the connect time.
            m_Msg = string.Empty;
            m_IsSndable = false;

            try
            {
                stopRecvThread();

                if (m_NetStream != null)
                {
                    m_NetStream.Close();
                }
                if (m_TcpClient != null)
                {
                    m_TcpClient.Close();
                }

                // The client is set to null once closed, so if the connect step fails no stale
                // client remains for the next sender to test.
                m_TcpClient = null;
            }
            catch (Exception e)
            {
                m_Msg = "reconnectHost(disconnect)," + e.Message;
                writeLogFile(m_Msg);
                stopRecvThread();
                m_IsSndable = true;
                return false;
            }

            // From here until a new socket opens, the link counts as down.
            m_IsConnect = false;

            try
            {
                // Same start sequence as connectHost, but nothing is logged on success; only
                // failures reach the log.
                m_TcpClient = new TcpClient(m_Ipaddress, m_Port);
                m_NetStream = m_TcpClient.GetStream();

                m_IsConnect = true;

                m_EnableRecvThread = true;
                m_IsSent = false;
                m_RecvThread = new Thread(new ThreadStart(this.recvThread));
                m_RecvThread.Start();

                m_EnableAutoReconnect = true;
            }
            catch (Exception e)
            {
                // On failure IsSendable is restored and false is returned, so the sender that
                // called this returns false too.
                m_Msg = "reconnectHost(connect)," + e.Message;
                writeLogFile(m_Msg);
                stopRecvThread();
                m_IsSndable = true;
                return false;
            }

            m_IsSndable = true;
            return true;
        }

        /// <summary>
        /// ログファイル書き込み
        /// </summary>
        private bool writeLogFile(string logmessage,bool fDateTime = true,bool fLFCR = true)
        {
            // Returns false without writing unless the log subfolder already exists, so nothing is
            // logged until that folder is in place.
            if (Directory.Exists(m_LogFilePath + "\\" + UserDef.LogDataSubDirectory) == false)
            {
                return false;
            }
            try
	        {
                if (Directory.Exists(m_LogFilePath + "\\" + UserDef.LogDataSubDirectory) == false)
                {
                    Directory.CreateDirectory(m_LogFilePath + "\\" + UserDef.LogDataSubDirectory);
                }

                // The path is the log directory, the subfolder, the study ID (which carries its
                // own leading backslash) and UserDef.LogDataExtension. The file is opened in
                // append mode and closed on every call, so lines from the sender and receive
                // threads are added one at a time.
                using (m_LogFile = new FileStream(m_LogFilePath + "\\" + UserDef.LogDataSubDirectory + m_StudyID + UserDef.LogDataExtension, FileMode.Append, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(m_LogFile))
                    {
                        string msg = string.Empty;

                        // Line format: timestamp (when fDateTime), current phase, the message,
                        // then CRLF (when fLFCR). Example: "<time>,Non,Disconnect".
                        if (fDateTime)
                        {
                            msg += DateTime.Now.ToString() + ",";
                        }
                        msg += m_CurrentState.ToString() + ",";
                        msg += logmessage;
                        if (fLFCR)
                        {
                            msg += "\r\n";
                        }

                        sw.Write(msg);
                        sw.Close();
                    }
                    m_LogFile.Close();
                }
	        }
	        catch (Exception)
	        {
		        // Any file error is swallowed, and the caller sees only false; no sender or
		        // receive path checks that result.
		        return (false);
	        }

            return true;
        }

        public bool setLogFileName(string maindir, string studyid)
        {
            try
            {
                // Takes effect on the next log write. studyid gets a leading backslash so it
                // becomes the file-name part after the subfolder. Nothing in the try can throw, so
                // the call always returns true.
                m_LogFilePath = null;
                m_LogFilePath = maindir;
                m_StudyID = null;
                m_StudyID = "\\" + studyid;
            }
            catch (Exception)
            {
                return (false);
            }
            return true;
        }
    }
}
