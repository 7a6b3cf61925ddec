// Starts every stand-in of this project in one process: SQL Server (TDS) on 127.0.0.1:1433,
// SMTP on 127.0.0.1:2525 and the web location service on 127.0.0.1:8088. Their logins are the
// settings below; the program's src/App.config and the seed rows in seed.sql match them.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DesStubs
{
    public class clssStubs
    {
        public const int SqlPort = 1433, SmtpPort = 2525, WebPort = 8088;
        public const string SqlUser = "desapp", SqlPassword = "sql-stub-pass";
        public const string SmtpUser = "desapp@stubs.local", SmtpPassword = "smtp-stub-pass";
        public const string MailFolder = "mail";

        public clssSqlEngine Engine = new clssSqlEngine();
        public clssTdsServer Sql;
        public clssSmtpServer Smtp;
        public clssLocationServer Web;

        /// <summary>
        /// Loads the schema and the seed rows found in strFolder, then starts the three servers;
        /// mail is stored in strFolder/MailFolder.
        /// </summary>
        public clssStubs(string strFolder)
        {
            Engine.funRunScript(Path.Combine(strFolder, "dbDesAlgo.sql"));
            Engine.funRunScript(Path.Combine(strFolder, "seed.sql"));
            Sql = new clssTdsServer(Engine, SqlUser, SqlPassword);
            Smtp = new clssSmtpServer(SmtpUser, SmtpPassword, Path.Combine(strFolder, MailFolder));
            Web = new clssLocationServer(Path.Combine(strFolder, "ranges.txt"));
            Sql.funStart(SqlPort);
            Smtp.funStart(SmtpPort);
            Web.funStart(WebPort);
        }

        static void Main()
        {
            new clssStubs(AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("Stand-ins up: SQL Server 127.0.0.1:" + SqlPort + ", SMTP 127.0.0.1:" + SmtpPort + ", location service 127.0.0.1:" + WebPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>A TCP server on 127.0.0.1: one thread accepts, one thread serves each client.</summary>
    public abstract class clssServer
    {
        TcpListener Listener;

        public void funStart(int intPort)
        {
            Listener = new TcpListener(IPAddress.Loopback, intPort);
            Listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = Listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => funServe(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        protected abstract void funServe(TcpClient client);
    }
}
