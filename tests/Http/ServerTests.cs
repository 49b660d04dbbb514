/*
 * Checks the HTTP client's request classes against the server fixture: a listing parsed into its
 * response classes, failures read as error codes from headers, tag ordering, and a large file
 * uploaded and then downloaded into a file and into memory. ServerFixture starts the server with
 * one account and logs in once in its constructor. xUnit creates one fixture per test class
 * through IClassFixture, so the tests share its session and whatever earlier tests stored. Each
 * test reaches the server only through SyncRequest and reads the status, headers and XmlData from
 * the CRequestResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Xunit;

namespace Tests.Http
{
    // The stand-in server with one account, logged in, as the MyNumber menu handlers point the client at it.
    public sealed class ServerFixture : StubServer
    {
        /// <summary>
        /// Set once at login; every request in the tests passes it.
        /// </summary>
        public readonly string SessionId;

        /// <summary>
        /// The base constructor gets one tab-separated account line ending in a newline.
        /// </summary>
        public ServerFixture() : base("user1\tpass1\tuser1@example.com\tUser1\t\n")
        {
            SessionId = Login("user1", "pass1");
        }
    }

    public class ServerTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_server;

        public ServerTests(ServerFixture server)
        {
            m_server = server;
        }

        private CFileFolderListRoot List(string parent)
        {
            return (CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = m_server.SessionId, ParentFileId = parent }.SyncRequest().XmlData;
        }

        [Fact]
        public void ListCallIsParsedIntoItsResponseClasses()
        {
            // With no parent this is the top-level listing, asked with SecretDisable set to 1.
            CRequestResult rr = new CInterfaceGetFileFolderList { SessionId = m_server.SessionId, SecretDisable = 1 }.SyncRequest();
            Assert.Equal(RequestStatus.Success, rr.RequestStatus);
            Assert.Equal(200, rr.ResponseStatusCode);
            // only the registered response headers are kept
            Assert.Equal("3", rr.ResponseHeader["X-VELRINIX-Result-Count"]);
            // Content-Type is not among the kept headers, so the lookup gives null.
            Assert.Null(rr.ResponseHeader["Content-Type"]);
            CFileFolderListRoot root = Assert.IsType<CFileFolderListRoot>(rr.XmlData);
            Assert.Equal(3, root.Folders.Count);
            // The account's own folder is the top folder of FileType "1".
            CFileFolderListFolder my = root.Folders.Folder.Single(f => f.FileType == "1");
            Assert.Equal("マイフォルダ", my.FolderName);
            Assert.StartsWith("//", my.FileIdPath);
        }

        [Fact]
        public void FailedCallIsReadAsItsErrorCode()
        {
            var call = new CInterfaceGetFileFolderList { SessionId = m_server.SessionId, ParentFileId = "999999" };
            CRequestResult rr = call.SyncRequest();
            Assert.Equal(RequestStatus.Success, rr.RequestStatus);
            // An unknown parent still completes as a request: RequestStatus is Success, and the
            // failure shows only in the 404 status and the code 1106 read from the headers.
            Assert.Equal(404, rr.ResponseStatusCode);
            Assert.Equal(1106, Module1.getErrorCode(rr.ResponseHeader));

            call = new CInterfaceGetFileFolderList { SessionId = "no-such-session" };
            rr = call.SyncRequest();
            // An unknown session gives status 401 and code 1005.
            Assert.Equal(401, rr.ResponseStatusCode);
            Assert.Equal(1005, Module1.getErrorCode(rr.ResponseHeader));
        }

        [Fact]
        public void TagListAskedDescendingComesInReverseNameOrder()
        {
            string myFolder = List(null).Folders.Folder.Single(f => f.FileType == "1").FileId;
            string src = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(src, new byte[1]);
                // A one-byte file is uploaded to have something to tag; the temp file is deleted
                // in finally once the tag request is done.
                string fileId = Assert.IsType<CUploadFile>(new CInterfaceUploadFile { SessionId = m_server.SessionId, ParentFileId = myFolder, FilePath = src }.SyncRequest().XmlData).FileId;
                Assert.Equal(200, new CInterfaceFileOperation { SessionId = m_server.SessionId, FileId = fileId, Operation = "tag", TagList = new List<string> { "b", "c", "a" } }.SyncRequest().ResponseStatusCode);
            }
            finally
            {
                File.Delete(src);
            }
            var tags = (CTagRoot)new CInterfaceGetTag { SessionId = m_server.SessionId, OrderBy = OrderBy.Desc }.SyncRequest().XmlData;
            // Tags sent as b, c, a and asked in descending order come back c, b, a by TagId.
            Assert.Equal(new[] { "c", "b", "a" }, tags.Tags.Tag.Select(t => t.TagId));
        }

        [Fact]
        public void FileSentInPiecesIsReadBackWhole()
        {
            string myFolder = List(null).Folders.Folder.Single(f => f.FileType == "1").FileId;
            // 2 × 2097152 + 12345 = 4206649 bytes, so the length is not a whole multiple of
            // 2097152.
            byte[] data = new byte[2 * 2097152 + 12345];
            // Seeded, so the data is the same on every run.
            new Random(4).NextBytes(data);
            string src = Path.GetTempFileName(), dst = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(src, data);
                var up = new CInterfaceUploadFile { SessionId = m_server.SessionId, ParentFileId = myFolder, FilePath = src };
                CRequestResult rr = up.SyncRequest();
                Assert.Equal(200, rr.ResponseStatusCode);
                // The completion header reports the full 4206649 bytes.
                Assert.Equal(data.Length.ToString(), rr.ResponseHeader["X-VELRINIX-File-Size-Completion"]);
                string fileId = Assert.IsType<CUploadFile>(rr.XmlData).FileId;

                CFileFolderListFile listed = List(myFolder).Files.File.Single(f => f.FileId == fileId);
                Assert.Equal(data.Length, listed.FileSize);

                // into a file stream, piece by piece
                var down = new CInterfaceDownloadFile { SessionId = m_server.SessionId, FileId = fileId, FilePath = dst, FileSize = (long)listed.FileSize };
                // With FilePath and FileSize set, the body is written into dst.
                rr = down.SyncRequest();
                Assert.Equal(200, rr.ResponseStatusCode);
                Assert.Equal(data, File.ReadAllBytes(dst));

                // into the byte list, whole
                down = new CInterfaceDownloadFile { SessionId = m_server.SessionId, FileId = fileId };
                // Without a FilePath the body is kept in ByteData.
                rr = down.SyncRequest();
                Assert.Equal(data, rr.ByteData.ToArray());
            }
            finally
            {
                File.Delete(src);
                File.Delete(dst);
            }
        }
    }
}
