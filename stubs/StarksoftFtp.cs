// Stand-in for the Starksoft.Net.Ftp client library (not served by any registry): an FtpClient
// with the members the project calls, doing real transfers through the framework's
// System.Net.FtpWebRequest.
using System;
using System.IO;
using System.Net;

namespace Starksoft.Net.Ftp
{
    public enum FileAction { Create, CreateNew, CreateOrAppend, Resume }

    public class TransferProgressEventArgs : EventArgs
    {
        public TransferProgressEventArgs(int bytesTransferred, long totalBytesTransferred, int kilobytesPerSecond)
        {
            BytesTransferred = bytesTransferred;
            TotalBytesTransferred = totalBytesTransferred;
            KilobytesPerSecond = kilobytesPerSecond;
        }
        public int BytesTransferred { get; private set; }
        public long TotalBytesTransferred { get; private set; }
        public int KilobytesPerSecond { get; private set; }
    }

    public class TransferCompleteEventArgs : EventArgs
    {
        public TransferCompleteEventArgs(long bytesTransferred) { BytesTransferred = bytesTransferred; }
        public long BytesTransferred { get; private set; }
    }

    public class FtpException : Exception
    {
        public FtpException(string message, Exception inner) : base(message, inner) { }
    }

    public class FtpClient : IDisposable
    {
        private readonly string host;
        private readonly int port;
        private NetworkCredential credentials;

        public event EventHandler<TransferProgressEventArgs> TransferProgress;
        public event EventHandler<TransferCompleteEventArgs> TransferComplete;

        public FtpClient(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>Logs in: checks the credentials against the server's root folder.</summary>
        public void Open(string user, string password)
        {
            credentials = new NetworkCredential(user, password);
            using (Request("/", WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse()) { }
        }

        public void Close()
        {
            credentials = null;
        }

        public void Dispose()
        {
            Close();
        }

        public bool Exists(string path)
        {
            try
            {
                GetFileSize(path);
                return true;
            }
            catch (FtpException)
            {
                return false;
            }
        }

        public long GetFileSize(string path)
        {
            try
            {
                // Mono sends SIZE in ASCII mode, which servers such as pyftpdlib refuse: the size is
                // read from the file's LIST line instead (a missing file answers 550).
                using (WebResponse response = Request(path, WebRequestMethods.Ftp.ListDirectoryDetails).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string line = reader.ReadLine();
                    if (line == null) throw new WebException("No such file: " + path);
                    // The fifth whitespace-separated field of the first LIST line is read as the
                    // size, as in a Unix-style listing.
                    return long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[4]);
                }
            }
            catch (WebException ex)
            {
                throw new FtpException("File size request failed for " + path, ex);
            }
        }

        public void GetFile(string remotePath, string localPath, FileAction action)
        {
            // Resume and CreateOrAppend both append the whole remote file to the local file;
            // unlike a resumed transfer, no restart offset is sent to the server.
            FileMode mode = action == FileAction.CreateNew ? FileMode.CreateNew : action == FileAction.Create ? FileMode.Create : FileMode.Append;
            try
            {
                using (WebResponse response = Request(remotePath, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = new FileStream(localPath, mode, FileAccess.Write))
                {
                    Copy(source, target);
                }
            }
            catch (WebException ex)
            {
                throw new FtpException("Download failed for " + remotePath, ex);
            }
        }

        /// <summary>Uploads a local file, creating the remote folders it needs.</summary>
        public void PutFile(string localPath, string remotePath, FileAction action)
        {
            string folder = string.Empty;
            string[] parts = remotePath.Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                folder += "/" + parts[i];
                try { using (Request(folder, WebRequestMethods.Ftp.MakeDirectory).GetResponse()) { } }
                catch (WebException) { }
            }
            try
            {
                // Every action except CreateOrAppend uploads the whole file with a plain upload,
                // so CreateNew does not refuse an existing remote file and Resume sends no offset.
                FtpWebRequest request = Request(remotePath, action == FileAction.CreateOrAppend ? WebRequestMethods.Ftp.AppendFile : WebRequestMethods.Ftp.UploadFile);
                using (FileStream source = File.OpenRead(localPath))
                using (Stream target = request.GetRequestStream())
                {
                    Copy(source, target);
                }
                using (request.GetResponse()) { }
            }
            catch (WebException ex)
            {
                throw new FtpException("Upload failed for " + remotePath, ex);
            }
        }

        private void Copy(Stream source, Stream target)
        {
            byte[] buffer = new byte[8192];
            long total = 0;
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                target.Write(buffer, 0, read);
                total += read;
                TransferProgress?.Invoke(this, new TransferProgressEventArgs(read, total, (int)(total / 1024 / Math.Max(0.001, watch.Elapsed.TotalSeconds))));
            }
            TransferComplete?.Invoke(this, new TransferCompleteEventArgs(total));
        }

        private FtpWebRequest Request(string path, string method)
        {
            if (credentials == null) throw new FtpException("Not connected", null);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new UriBuilder("ftp", host, port, "/" + path.TrimStart('/')).Uri);
            request.Method = method;
            request.Credentials = credentials;
            request.UsePassive = true;
            request.UseBinary = true;
            // Each request uses its own connection, so Open keeps no session open and Close only
            // forgets the credentials.
            request.KeepAlive = false;
            return request;
        }
    }
}
