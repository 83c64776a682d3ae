// Stand-in for Google's GData .NET client (Google.GData.*, Google.YouTube) and the YouTube service
// behind it, which is gone. It has only the members that YoutubeAPI.cs calls. The account is a
// folder: YOUTUBE_STANDIN_DIR, else youtube-standin under the temp folder, one folder per user name,
// holding videos/<id>/ (the uploaded file and a text file for each detail) and playlists/<id>/
// (title.txt, summary.txt and members.txt, one video id a line).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Google.GData.Client;
using Google.GData.Extensions.MediaRss;
using Google.GData.YouTube;

namespace Google.GData.Client
{
    public class Service
    {
        public delegate void SetProgressFunc(long written, long total);
        public SetProgressFunc spFunc;
        public GDataGAuthRequestFactory RequestFactory { get; set; }
    }

    public class GDataGAuthRequestFactory
    {
        /// <summary>
        /// This stub ignores the service and application names and never uses Proxy, Timeout or
        /// KeepAlive, so those settings have no effect here. The real factory applies them to its
        /// web requests.
        /// </summary>
        public GDataGAuthRequestFactory(string service, string applicationName) { }
        public IWebProxy Proxy { get; set; }
        public int Timeout { get; set; }
        public bool KeepAlive { get; set; }
    }

    public class MediaFileSource
    {
        internal string fileName, contentType;

        public MediaFileSource(string fileName, string contentType)
        {
            this.fileName = fileName;
            this.contentType = contentType;
        }
    }

    public class Feed<T>
    {
        public List<T> Entries = new List<T>();
    }

    public class ServiceUnavailableException : Exception { }

    public class AuthenticationException : Exception
    {
        public AuthenticationException(string message) : base(message) { }
    }

    public class GDataRequestException : Exception
    {
        public GDataRequestException(string message, string response) : base(message) { ResponseString = response; }
        public string ResponseString { get; private set; }
    }
}

namespace Google.GData.Extensions.MediaRss
{
    public class MediaCategory
    {
        internal string text, scheme;

        public MediaCategory(string text, string scheme)
        {
            this.text = text;
            this.scheme = scheme;
        }
    }
}

namespace Google.GData.YouTube
{
    public class YouTubeEntry
    {
        public bool Private { get; set; }
        public MediaFileSource MediaSource { get; set; }
    }
}

namespace Google.YouTube
{
    public class YouTubeRequestSettings
    {
        internal string user, password;

        /// <summary>
        /// The application name, client and developer key are dropped here. Only the user name and
        /// password are kept, and they decide the account folder. The real settings send the key
        /// and application name with each request.
        /// </summary>
        public YouTubeRequestSettings(string applicationName, string client, string developerKey, string user, string password)
        {
            this.user = user;
            this.password = password;
        }
    }

    public class Video
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Keywords { get; set; }
        public List<MediaCategory> Tags = new List<MediaCategory>();
        public YouTubeEntry YouTubeEntry = new YouTubeEntry();
        public string VideoId { get; internal set; }
    }

    public class Playlist
    {
        internal string id;
        public string Title { get; set; }
        public string Summary { get; set; }
        public int CountHint { get; internal set; }
    }

    public class PlayListMember
    {
        public string Id { get; set; }
    }

    public class YouTubeRequest
    {
        YouTubeRequestSettings settings;

        public YouTubeRequest(YouTubeRequestSettings settings)
        {
            this.settings = settings;
            Service = new Service();
        }

        public Service Service { get; private set; }

        // Signs in: the account's folder, made on first use; an empty user name or password is refused.
        string account(string part)
        {
            if (String.IsNullOrEmpty(settings.user) || String.IsNullOrEmpty(settings.password))
                throw new AuthenticationException("BadAuthentication");
            string root = Environment.GetEnvironmentVariable("YOUTUBE_STANDIN_DIR");
            if (String.IsNullOrEmpty(root))
                root = Path.Combine(Path.GetTempPath(), "youtube-standin");
            string dir = Path.Combine(root, settings.user, part);
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string newId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 11);
        }

        public Playlist Insert(Uri feedUri, Playlist playlist)
        {
            string id = newId();
            string dir = Directory.CreateDirectory(Path.Combine(account("playlists"), id)).FullName;
            File.WriteAllText(Path.Combine(dir, "title.txt"), playlist.Title);
            File.WriteAllText(Path.Combine(dir, "summary.txt"), playlist.Summary);
            File.WriteAllText(Path.Combine(dir, "members.txt"), "");
            return new Playlist { id = id, Title = playlist.Title, Summary = playlist.Summary };
        }

        /// <summary>
        /// This stub copies the file into the account folder and reports progress for each 64 KiB
        /// read, instead of sending it over HTTP.
        /// </summary>
        public Video Upload(Video video)
        {
            string id = newId();
            string dir = Directory.CreateDirectory(Path.Combine(account("videos"), id)).FullName;
            MediaFileSource source = video.YouTubeEntry.MediaSource;
            using (Stream from = File.OpenRead(source.fileName))
            using (Stream to = File.Create(Path.Combine(dir, Path.GetFileName(source.fileName))))
            {
                byte[] buffer = new byte[65536];
                long written = 0;
                int count;
                while ((count = from.Read(buffer, 0, buffer.Length)) > 0)
                {
                    to.Write(buffer, 0, count);
                    written += count;
                    if (Service.spFunc != null)
                        Service.spFunc(written, from.Length);
                }
            }
            List<string> categories = video.Tags.ConvertAll(tag => tag.text);
            File.WriteAllText(Path.Combine(dir, "title.txt"), video.Title);
            File.WriteAllText(Path.Combine(dir, "description.txt"), video.Description);
            File.WriteAllText(Path.Combine(dir, "keywords.txt"), video.Keywords);
            File.WriteAllText(Path.Combine(dir, "category.txt"), String.Join(",", categories));
            File.WriteAllText(Path.Combine(dir, "private.txt"), video.YouTubeEntry.Private.ToString());
            File.WriteAllText(Path.Combine(dir, "contenttype.txt"), source.contentType);
            video.VideoId = id;
            return video;
        }

        public void AddToPlaylist(Playlist playlist, PlayListMember member)
        {
            string members = Path.Combine(account("playlists"), playlist.id ?? "", "members.txt");
            if (playlist.id == null || !File.Exists(members))
                throw new GDataRequestException("Playlist not found", "404 " + playlist.Title);
            File.AppendAllText(members, member.Id + "\n");
        }

        // "default" is the signed-in user; the stand-in keeps no other account's lists.
        public Feed<Playlist> GetPlaylistsFeed(string user)
        {
            Feed<Playlist> feed = new Feed<Playlist>();
            foreach (string dir in Directory.GetDirectories(account("playlists")))
            {
                feed.Entries.Add(new Playlist
                {
                    id = Path.GetFileName(dir),
                    Title = File.ReadAllText(Path.Combine(dir, "title.txt")),
                    Summary = File.ReadAllText(Path.Combine(dir, "summary.txt")),
                    CountHint = File.ReadAllLines(Path.Combine(dir, "members.txt")).Length
                });
            }
            return feed;
        }
    }
}
