// Stand-in for SQL Server's network side (no SQL Server can be had here): speaks enough TDS 7.4
// on 127.0.0.1 for System.Data.SqlClient: prelogin (no encryption), login checked against the
// stand-in's own user and password, SQL batches, sp_executesql RPCs with their parameters, row
// sets, row counts and SQL errors. The statements themselves run in clssSqlEngine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DesStubs
{
    public class clssTdsServer : clssServer
    {
        clssSqlEngine Engine;
        string User, Password;

        public clssTdsServer(clssSqlEngine engine, string strUser, string strPassword)
        {
            Engine = engine;
            User = strUser;
            Password = strPassword;
        }

        protected override void funServe(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    bool isLoggedIn = false;
                    while (true)
                    {
                        int type;
                        byte[] msg = funRead(stream, out type);
                        if (msg == null) return;
                        if (type == 0x12) funSend(stream, funPrelogin());
                        else if (type == 0x10)
                        {
                            isLoggedIn = funLogin(msg);
                            funSend(stream, isLoggedIn ? funLoginAck() : funErrorTokens(18456, 14, "Login failed for user '" + funLoginUser(msg) + "'.", 0xFD));
                            if (!isLoggedIn) return;
                        }
                        else if (!isLoggedIn) return;
                        else if (type == 0x01) funSend(stream, funRun(funBatchText(msg), new Dictionary<string, object>(), false));
                        else if (type == 0x03) funSend(stream, funRpc(msg));
                        else if (type == 0x06) funSend(stream, funDone(0xFD, 0x20, 0, 0));
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>Gathers the packets of one message; null when the client has gone.</summary>
        static byte[] funRead(NetworkStream stream, out int type)
        {
            MemoryStream ms = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] head = funReadExact(stream, 8);
                if (head == null) return null;
                type = head[0];
                int len = (head[2] << 8) | head[3];
                byte[] body = funReadExact(stream, len - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((head[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        static byte[] funReadExact(NetworkStream stream, int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = stream.Read(buf, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return buf;
        }

        /// <summary>Sends a reply (type 0x04) in packets of at most 4096 bytes.</summary>
        static void funSend(NetworkStream stream, byte[] data)
        {
            int off = 0, id = 1;
            do
            {
                // Packets here are always at most 4096 bytes, whatever size the client asked for
                // at login, while SQL Server uses the negotiated packet size.
                int n = Math.Min(4096 - 8, data.Length - off);
                bool isLast = off + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(isLast ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = (byte)id++;
                Array.Copy(data, off, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                off += n;
            } while (off < data.Length);
        }

        static byte[] funPrelogin()
        {
            // VERSION (6 bytes) and ENCRYPTION = 0x02 (not supported), then the terminator.
            return new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF,
                0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02 };
        }

        static string funLoginField(byte[] msg, int at, bool isPassword)
        {
            int off = BitConverter.ToUInt16(msg, at), len = BitConverter.ToUInt16(msg, at + 2) * 2;
            byte[] b = new byte[len];
            Array.Copy(msg, off, b, 0, len);
            if (isPassword)
                for (int i = 0; i < len; i++)
                {
                    int x = b[i] ^ 0xA5;
                    b[i] = (byte)(((x << 4) & 0xF0) | (x >> 4));
                }
            return Encoding.Unicode.GetString(b);
        }

        static string funLoginUser(byte[] msg)
        {
            return funLoginField(msg, 40, false);
        }

        /// <summary>
        /// Only the user and password are checked; the database named at login is ignored, whereas
        /// SQL Server refuses a login to a database that does not exist.
        /// </summary>
        bool funLogin(byte[] msg)
        {
            bool isOk = funLoginUser(msg) == User && funLoginField(msg, 44, true) == Password;
            Console.WriteLine("SQL login " + funLoginUser(msg) + (isOk ? ": accepted" : ": refused"));
            return isOk;
        }

        static byte[] funLoginAck()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // ENVCHANGE type 7: the collation, needed before parameterised commands work.
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5);
            w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); w.Write((byte)0);
            string prog = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4)); w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write((byte)prog.Length); w.Write(Encoding.Unicode.GetBytes(prog));
            w.Write(new byte[] { 11, 0, 0, 0 });
            // Only the collation, LOGINACK and DONE are sent, while SQL Server also reports the
            // database, language and packet size as environment changes.
            w.Write(funDone(0xFD, 0, 0, 0));
            return ms.ToArray();
        }

        static int funSkipHeaders(byte[] msg)
        {
            return BitConverter.ToInt32(msg, 0);
        }

        /// <summary>A SQL batch: the UTF-16 text after ALL_HEADERS.</summary>
        static string funBatchText(byte[] msg)
        {
            int p = funSkipHeaders(msg);
            return Encoding.Unicode.GetString(msg, p, msg.Length - p);
        }

        /// <summary>sp_executesql: @stmt, @params, then the named parameters.</summary>
        byte[] funRpc(byte[] msg)
        {
            int p = funSkipHeaders(msg);
            if (BitConverter.ToUInt16(msg, p) != 0xFFFF || BitConverter.ToUInt16(msg, p + 2) != 10)
                return funErrorTokens(2812, 16, "Only sp_executesql is known here.", 0xFE);
            p += 6;
            string stmt = null;
            Dictionary<string, object> DicParam = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int n = 0;
            while (p < msg.Length)
            {
                int nameLen = msg[p++];
                string name = Encoding.Unicode.GetString(msg, p, nameLen * 2);
                p += nameLen * 2 + 1;
                object value = funParamValue(msg, ref p);
                if (n++ == 0) stmt = (string)value;
                else if (name != "") DicParam[name] = value;
            }
            // No RETURNSTATUS or output parameter values are sent back, unlike SQL Server's reply
            // to sp_executesql.
            return funRun(stmt, DicParam, true);
        }

        static object funParamValue(byte[] msg, ref int p)
        {
            byte type = msg[p++];
            if (type == 0x26)
            {
                p++;
                int len = msg[p++];
                object v = len == 0 ? null : len == 8 ? (object)BitConverter.ToInt64(msg, p) : len == 2 ? BitConverter.ToInt16(msg, p) : len == 1 ? msg[p] : (object)BitConverter.ToInt32(msg, p);
                p += len;
                return v;
            }
            // Only integer and character parameters are read and other TDS types throw here;
            // varchar text is decoded with Encoding.Default rather than by the collation sent with
            // it, which SQL Server would use.
            if (type != 0xE7 && type != 0xEF) throw new InvalidDataException("parameter type 0x" + type.ToString("X2"));
            int max = BitConverter.ToUInt16(msg, p);
            p += 2 + 5;
            if (max != 0xFFFF)
            {
                int len = BitConverter.ToUInt16(msg, p);
                p += 2;
                if (len == 0xFFFF) return null;
                string s = type == 0xE7 ? Encoding.Unicode.GetString(msg, p, len) : Encoding.Default.GetString(msg, p, len);
                p += len;
                return s;
            }
            // PLP: total length, then chunks until a zero-length one.
            ulong total = BitConverter.ToUInt64(msg, p);
            p += 8;
            if (total == ulong.MaxValue) return null;
            MemoryStream ms = new MemoryStream();
            while (true)
            {
                int len = BitConverter.ToInt32(msg, p);
                p += 4;
                if (len == 0) break;
                ms.Write(msg, p, len);
                p += len;
            }
            return type == 0xE7 ? Encoding.Unicode.GetString(ms.ToArray()) : Encoding.Default.GetString(ms.ToArray());
        }

        byte[] funRun(string strSql, Dictionary<string, object> DicParam, bool isRpc)
        {
            Console.WriteLine("SQL: " + strSql.Trim());
            MemoryStream ms = new MemoryStream();
            try
            {
                // An error in any statement discards the results of the batch's earlier
                // statements, though their changes stay, while SQL Server sends those results
                // before the error.
                List<clssResult> results = Engine.funExecute(strSql, DicParam);
                foreach (clssResult r in results)
                {
                    if (r.Columns != null) funRows(ms, r);
                    byte[] done = funDone(isRpc ? 0xFF : 0xFD, 0x01 | (r.Count >= 0 ? 0x10 : 0), r.Columns != null ? 0xC1 : 0xC3, r.Count);
                    ms.Write(done, 0, done.Length);
                }
                byte[] end = funDone(isRpc ? 0xFE : 0xFD, 0, 0, 0);
                ms.Write(end, 0, end.Length);
                return ms.ToArray();
            }
            catch (clssSqlError err)
            {
                Console.WriteLine("  error " + err.Number + ": " + err.Message);
                // Every engine error is sent with severity 16, while SQL Server gives some, such
                // as syntax error 102, severity 15.
                byte[] e = funErrorTokens(err.Number, 16, err.Message, isRpc ? 0xFE : 0xFD);
                ms.Write(e, 0, e.Length);
                return ms.ToArray();
            }
        }

        static void funRows(MemoryStream ms, clssResult r)
        {
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((byte)0x81); w.Write((ushort)r.Columns.Count);
            foreach (clssColumn c in r.Columns)
            {
                w.Write(0u); w.Write((ushort)0x0001);
                switch (c.Type)
                {
                    case "int": w.Write((byte)0x26); w.Write((byte)4); break;
                    case "bit": w.Write((byte)0x68); w.Write((byte)1); break;
                    case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)(Math.Max(1, c.Size) * 2)); w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                }
                w.Write((byte)c.Name.Length); w.Write(Encoding.Unicode.GetBytes(c.Name));
            }
            foreach (object[] row in r.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    object v = row[i];
                    string type = r.Columns[i].Type;
                    if (v == null) { if (type == "nvarchar") w.Write((ushort)0xFFFF); else w.Write((byte)0); continue; }
                    switch (type)
                    {
                        case "int": w.Write((byte)4); w.Write((int)v); break;
                        case "bit": w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); break;
                        case "datetime":
                            DateTime d = (DateTime)v;
                            w.Write((byte)8); w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                            w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)); break;
                        default: byte[] b = Encoding.Unicode.GetBytes((string)v); w.Write((ushort)b.Length); w.Write(b); break;
                    }
                }
            }
        }

        static byte[] funDone(int token, int status, int cmd, long count)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((byte)token); w.Write((ushort)status); w.Write((ushort)cmd); w.Write(Math.Max(0, count));
            return ms.ToArray();
        }

        static byte[] funErrorTokens(int number, int cls, string message, int doneToken)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            string server = "DesStubs";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(number); w.Write((byte)1); w.Write((byte)cls);
            w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
            w.Write((byte)server.Length); w.Write(Encoding.Unicode.GetBytes(server));
            w.Write((byte)0); w.Write(1);
            w.Write(funDone(doneToken, 0x02, 0, 0));
            return ms.ToArray();
        }
    }
}
