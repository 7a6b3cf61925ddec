// Stand-in for the SMTP server that "Contact us" mails through (none can be had here): on
// 127.0.0.1 it answers EHLO/HELO, AUTH LOGIN (checked against the stand-in's own user and
// password), MAIL FROM, RCPT TO, DATA, RSET and QUIT, and stores each accepted message as a file
// in its mail folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DesStubs
{
    public class clssSmtpServer : clssServer
    {
        string User, Password, MailFolder;
        int MailCount;

        public clssSmtpServer(string strUser, string strPassword, string strMailFolder)
        {
            User = strUser;
            Password = strPassword;
            MailFolder = strMailFolder;
            Directory.CreateDirectory(MailFolder);
        }

        protected override void funServe(TcpClient client)
        {
            using (client)
            {
                try
                {
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                    StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    writer.WriteLine("220 127.0.0.1 SMTP stand-in ready");
                    string from = null;
                    List<string> to = new List<string>();
                    bool isAuth = false;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                        if (cmd == "EHLO") { writer.WriteLine("250-127.0.0.1"); writer.WriteLine("250 AUTH LOGIN"); }
                        else if (cmd == "HELO") writer.WriteLine("250 127.0.0.1");
                        else if (cmd == "AUTH")
                        {
                            // The mechanism named after AUTH is never read, so any AUTH command
                            // runs the LOGIN exchange, while a real server handles the named
                            // mechanism or refuses it with 504.
                            writer.WriteLine("334 " + Convert.ToBase64String(Encoding.ASCII.GetBytes("Username:")));
                            // Text that is not valid Base64 throws FormatException, which ends the
                            // session with no reply here, whereas a real server answers 501 and
                            // keeps the session.
                            string user = Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine()));
                            writer.WriteLine("334 " + Convert.ToBase64String(Encoding.ASCII.GetBytes("Password:")));
                            string pass = Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine()));
                            isAuth = user == User && pass == Password;
                            Console.WriteLine("SMTP login " + user + (isAuth ? ": accepted" : ": refused"));
                            writer.WriteLine(isAuth ? "235 Authentication successful" : "535 Authentication failed");
                        }
                        else if (cmd == "MAIL")
                        {
                            if (!isAuth) { writer.WriteLine("530 Authentication required"); continue; }
                            from = funAddress(line);
                            to.Clear();
                            writer.WriteLine("250 OK");
                        }
                        else if (cmd == "RCPT")
                        {
                            if (from == null) { writer.WriteLine("503 Need MAIL first"); continue; }
                            to.Add(funAddress(line));
                            writer.WriteLine("250 OK");
                        }
                        else if (cmd == "DATA")
                        {
                            if (to.Count == 0) { writer.WriteLine("503 Need RCPT first"); continue; }
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            StringBuilder sb = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                                sb.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            funStore(from, to, sb.ToString());
                            from = null;
                            writer.WriteLine("250 OK: queued");
                        }
                        else if (cmd == "RSET") { from = null; to.Clear(); writer.WriteLine("250 OK"); }
                        else if (cmd == "NOOP") writer.WriteLine("250 OK");
                        else if (cmd == "QUIT") { writer.WriteLine("221 Bye"); return; }
                        else writer.WriteLine("502 Command not implemented");
                    }
                }
                catch (IOException) { }
                catch (FormatException) { }
            }
        }

        static string funAddress(string line)
        {
            int s = line.IndexOf('<'), e = line.IndexOf('>');
            return s >= 0 && e > s ? line.Substring(s + 1, e - s - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        void funStore(string from, List<string> to, string message)
        {
            string subject = "";
            foreach (string l in message.Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                if (l == "") break;
                if (l.StartsWith("Subject:", StringComparison.OrdinalIgnoreCase)) subject = l.Substring(8).Trim();
            }
            // Accepted mail is written to a .eml file here instead of being delivered or relayed
            // as a real server would.
            string file = Path.Combine(MailFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref MailCount) + ".eml");
            File.WriteAllText(file, message);
            Console.WriteLine("SMTP mail from " + from + " to " + string.Join(", ", to) + ": " + subject + " -> " + file);
        }
    }
}
