/*
 * Talks to a DALI master over a serial port. Start opens the port at 38400 baud, 8N1. Send and
 * GetVersion each go through Request, which writes three bytes and blocks until two reply bytes
 * arrive. If the port could not be opened it stays null, so requests return null and callers get
 * -1 or 0 instead of an exception. OpenFlg is static, so it is shared by every instance.
 */
using System;
using System.IO.Ports;

namespace DALI
{
    /// <summary>
    /// シリアルポート経由のDALIマスター制御
    /// 要求: 3バイト送信 ('S' アドレス データ / 'V' 0 0)
    /// 応答: 2バイト受信 (状態 値) 状態 0:応答なし 1:応答あり 2:衝突
    /// </summary>
    public class CDALIControl
    {
        // ポートオープン中は1
        public static int OpenFlg = 0;
        // 最後に開いたポート名
        public string PortName = "";

        /// <summary>
        /// Null while closed or after a failed open; Request checks this before any I/O.
        /// </summary>
        SerialPort port;

        // ポートのオープン (失敗時はバスなしで動作)
        public void Start(string portName)
        {
            // Closes any previous port first, so calling Start again does not leave the old port
            // open.
            Stop();
            PortName = portName;
            try
            {
                port = new SerialPort(portName, 38400, Parity.None, 8, StopBits.One);
                // A reply slower than 500 ms makes Read throw TimeoutException, which Request
                // turns into null.
                port.ReadTimeout = 500;
                port.Open();
                OpenFlg = 1;
            }
            catch (Exception)
            {
                port = null;
                OpenFlg = 0;
            }
        }

        // ポートのクローズ
        public void Stop()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
            OpenFlg = 0;
        }

        // マスターのバージョン (0:クローズ中または応答なし)
        public int GetVersion()
        {
            int[] reply = Request(0x56, 0, 0);
            if (reply == null || reply[0] != 1)
            {
                return 0;
            }
            return reply[1];
        }

        // 前方フレームの送信 戻り値 後方フレームの値 -1:応答なし -2:衝突
        public int Send(int address, int data)
        {
            // Example: reply {1, 144} returns 144, {0, x} returns -1 and {2, x} returns -2.
            int[] reply = Request(0x53, address, data);
            if (reply == null || reply[0] == 0)
            {
                return -1;
            }
            if (reply[0] == 2)
            {
                return -2;
            }
            return reply[1];
        }

        // 3バイト送信して2バイト受信 (クローズ中またはタイムアウトはnull)
        int[] Request(int kind, int address, int data)
        {
            if (port == null)
            {
                return null;
            }
            try
            {
                // Drops stale input so the two bytes read belong to this request.
                port.DiscardInBuffer();
                port.Write(new byte[] { (byte)kind, (byte)address, (byte)data }, 0, 3);
                byte[] buf = new byte[2];
                int count = 0;
                // Read may return fewer bytes than asked for, so the loop continues until both
                // have arrived.
                while (count < 2)
                {
                    count += port.Read(buf, count, 2 - count);
                }
                return new int[] { buf[0], buf[1] };
            }
            catch (TimeoutException)
            {
                // Only timeouts are caught; other port errors reach the caller.
                return null;
            }
        }
    }
}
