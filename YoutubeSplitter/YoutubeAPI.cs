/*
 * Wraps the Google Data YouTube client so a Windows Forms app can upload one video file,
 * optionally into a new or existing playlist, and list the account's playlists. A single shared
 * instance keeps the request object, the playlist choice and the progress and status fields
 * between calls. The caller sets playlist parameters, then calls Upload or fetchPlaylists; each of
 * these authenticates, installs setNewProgress as the progress callback and starts a background
 * thread. The caller then polls the public status, progressPercent, uploadVideoID and playlists
 * fields. Errors are caught on the worker thread, which sets status to Failed and shows a message
 * box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.YouTube;
using Google.GData.Extensions.MediaRss;
using System.Collections.Generic;

namespace YoutubeSplitter {

	class YoutubeAPI {
		/// <summary>
		/// Maps a four-character file-name suffix to the content type sent with the upload; lookups
		/// ignore case, so ".MP4" matches ".mp4".
		/// </summary>
		Dictionary<string, string> mimetypes= new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public const string STATUS_IDLE = "idle";
		public const string STATUS_FAILED = "Failed.";
		public const string STATUS_UPLOADING = "Uploading...";
		public const string STATUS_DONE = "Done.";
		public const string STATUS_FETCHING_PLAYLISTS = "Fetching Playlists...";
		public const string STATUS_CREATING_PLAYLIST = "Creating Playlist";
		public const string STATUS_UPDATING_PLAYLIST = "Updating Playlist";

		YouTubeRequest request;
		Video ytVideo;
		/// <summary>
		/// Written by the worker threads and read by the caller to follow progress; holds one of
		/// the STATUS_ constants or "Started...".
		/// </summary>
		public String status;
		public String uploadVideoID;
		public List<Playlist> playlists = new List<Playlist>();
		public long progressPercent;
		bool authenticated = false;

		/// <summary>
		/// Lazily created by the instance getter with no locking, so the first access is expected
		/// from a single thread.
		/// </summary>
		static YoutubeAPI st_instance = null;
		public static YoutubeAPI instance
		{
			get {
				if (st_instance == null)
					st_instance = new YoutubeAPI();
				return st_instance;
			}
		}
		public YoutubeAPI()
		{
			mimetypes.Add(".flv", "video/x-flv");
			mimetypes.Add(".3gp","video/3gpp");
			mimetypes.Add(".avi","video/mpeg");
			mimetypes.Add(".mpg","video/mpeg");
			mimetypes.Add("mpeg","video/mpeg");
			mimetypes.Add(".wmv","video/x-ms-wmv");
			mimetypes.Add(".mov","video/quicktime");
			mimetypes.Add(".mp4","video/mp4");
			status = STATUS_IDLE;
		}
		/// <summary>
		/// Uses only the last four characters, so "clip.mpeg" yields "mpeg", which is why that key
		/// has no dot. A name shorter than four characters gives an empty type, and an unlisted
		/// suffix makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		string getMimeTypeFor(string filename)
		{
			if (filename.Length<4)
				return "";
			string ext=filename.Substring(filename.Length-4, 4);
			return mimetypes[ext];
		}
		
		public void forgetAuthentication()
		{
			authenticated = false;
		}
		/// <summary>
		/// Builds the factory that sends every request made by the YouTubeRequest created in
		/// authenticateUser.
		/// </summary>
		GDataGAuthRequestFactory makeRequestFactory(bool useProxy)
		{
			GDataGAuthRequestFactory requestFactory= new GDataGAuthRequestFactory("youtube","Youtube Splitter");
			if (useProxy) {
				// get the System proxy info and set it up for request
				System.Uri ytURL = new Uri("http://www.youtube.com");
				// Asks the system proxy which proxy address it uses for the YouTube URL, then
				// wraps that address in a WebProxy that sends the current user's default
				// credentials.
				System.Net.IWebProxy sysProxy = System.Net.WebRequest.DefaultWebProxy;
				System.Net.WebProxy requestProxy = new System.Net.WebProxy(sysProxy.GetProxy(ytURL));
				requestProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
				requestProxy.UseDefaultCredentials = true;
	
				requestFactory.Proxy = requestProxy; 
			}
			requestFactory.Timeout = 1000 * 60 * 60; // 1 hour
			// Each request opens its own connection instead of reusing one.
			requestFactory.KeepAlive = false;
			return requestFactory;
		}
		bool createPlaylist;
		string playlistTitle;
		string playlistSummary;
		Playlist playlist;
		/// <summary>
		/// Selects an existing playlist: with playlist non-null, uploadVideo skips creation and
		/// only adds the new video to it.
		/// </summary>
		public void setPlaylistParameters(Playlist p)
		{
			createPlaylist = true;
			playlist = p;
		}
		/// <summary>
		/// Clears any chosen playlist so that, when create is true, uploadVideo makes a new
		/// playlist from title and summary. The created playlist is kept in the playlist field, so
		/// later uploads add to it until this overload is called again.
		/// </summary>
		public void setPlaylistParameters(bool create, string title, string summary)
		{
			createPlaylist=create;
			playlistTitle= title;
			playlistSummary = summary;
			playlist = null;
		}
		public void setNewProgress(long written, long total)
		{
			// Integer percentage, truncated: 512 written of 2048 gives 25. A total of zero throws
			// DivideByZeroException.
			progressPercent = written*100/total;
			System.Console.WriteLine("Stream Position : " + written + " / " + total + " ==> " + progressPercent + "%");
		}
		public void authenticateUser(string username, string password, bool useProxy)
		{
			// Returns early while the authenticated flag is set; forgetAuthentication clears it so
			// the next call builds a fresh request with new credentials.
			if (authenticated)
				return;
			YouTubeRequestSettings settings = new YouTubeRequestSettings("Youtube Splitter",
							"-",
							myDevKey,
							username,
							password);
			request = new YouTubeRequest(settings);

			// Replaces the service's default factory so the proxy and timeout settings apply to
			// every call through this request.
			request.Service.RequestFactory = makeRequestFactory(useProxy);
		}

		static string myDevKey
				= "YOUR_DEVELOPER_KEY";

		public void Upload(string username, string password, string title, string desc, 
			string keywords, string categoryText, bool privateVideo, 
			string filename,
			bool useProxy)
		{
			authenticateUser(username, password, useProxy);

			ytVideo = new Video();
			ytVideo.Title = title;
			ytVideo.Description = desc;
			ytVideo.Keywords = keywords;
			ytVideo.YouTubeEntry.Private = privateVideo;
			// Resolved before the thread starts, so an unsupported extension throws here on the
			// caller's thread.
			string contentType = getMimeTypeFor(filename);
			System.Console.WriteLine("Using mimetype : " + contentType);
			ytVideo.YouTubeEntry.MediaSource = new MediaFileSource(filename, contentType);

			MediaCategory cat = new MediaCategory(categoryText,
					"http://gdata.youtube.com/schemas/2007/categories.cat");
			ytVideo.Tags.Add(cat);

			// The client library calls setNewProgress with bytes written and total while it
			// streams the file.
			request.Service.spFunc = new Service.SetProgressFunc(setNewProgress);
			
			// Start the upload thread.
			progressPercent = 0;
			// Reset before starting so a caller polling status does not see the previous run's
			// Done or Failed.
			status = YoutubeAPI.STATUS_IDLE;
			System.Threading.Thread upload_thread = new System.Threading.Thread(uploadVideo);
			upload_thread.Name = "YoutubeUpload";
			upload_thread.Start();
			// Thread is started above, we are ready to get out.
			while (upload_thread.ThreadState == System.Threading.ThreadState.Unstarted)
				;
		}
		/// <summary>
		/// Runs on the YoutubeUpload thread and reads the ytVideo, request and playlist fields set
		/// beforehand by Upload and setPlaylistParameters.
		/// </summary>
		public void uploadVideo()
		{
			try {
				// uploads a private or public video.
				// Should cover most of the errors.
				status = "Started...";
				System.Console.WriteLine("Uploading thread started ...");

				// A new playlist is inserted only when creation was asked for and no existing one
				// was chosen.
				if (createPlaylist && playlist == null) {
					status = YoutubeAPI.STATUS_CREATING_PLAYLIST;
					playlist = new Playlist();
					playlist.Title = playlistTitle;
					playlist.Summary = playlistSummary;

					Uri playlistInsertUri =
						new Uri("http://gdata.youtube.com/feeds/api/users/default/playlists");
					// create a new playlist entry
					Playlist createdPlaylist =
						request.Insert(playlistInsertUri, playlist);
					playlist = createdPlaylist;

				}

				status = YoutubeAPI.STATUS_UPLOADING;
				System.Console.WriteLine(status);
				// Blocks this thread for the whole transfer; progress arrives through
				// setNewProgress meanwhile.
				Video createdVideo = request.Upload(ytVideo);
				System.Console.WriteLine("Got Video ID : " + createdVideo.VideoId);
				uploadVideoID = createdVideo.VideoId;

				if (createPlaylist && playlist != null) {
					status = YoutubeAPI.STATUS_UPDATING_PLAYLIST;
					PlayListMember plEntry = new PlayListMember();

					// The member entry is identified by the new video's ID, so adding happens only
					// after the upload returns it.
					plEntry.Id = uploadVideoID;
					request.AddToPlaylist( playlist, plEntry);
				}


				// Everything successfull, return happily.
				status = YoutubeAPI.STATUS_DONE;
			} catch (ServiceUnavailableException se) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show("Service Unavailable : " + se.Message
					+ "\nYoutube is not providing the service to you now, Please try later.\n");
			} catch (AuthenticationException ae) {
                                status = YoutubeAPI.STATUS_FAILED;
                                MessageBox.Show("Login failed with error message '"+ ae.Message
					+ "'.\nPlease double check your username and password.\n\nDetails :\n"
					+ ae.TargetSite + "\n" +ae.ToString(), "Authentication Failed !");
			} catch (GDataRequestException ge) {
				status = YoutubeAPI.STATUS_FAILED;
				// Reading ResponseString can throw ArgumentException; the inner catch then shows
				// the message without details.
				try {
					MessageBox.Show("GData Exception : " + ge.Message + "\n\nDetails :\n"
						+ ge.ResponseString);
				} catch (ArgumentException) {
					MessageBox.Show("GData Exception : " + ge.Message + "\n\nNo details provided.");
				}
			} catch (System.Net.WebException we) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show("Web Exception : " + we.Message 
						+"\n\nResponse : "+ we.Response);
			} catch (IOException ioe) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show("Network IO Exception : " + ioe.Message, "IO Exception");
			} catch (Exception e) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show(e.Message, "Internal Exception");
			}


		}
		public void fetchPlaylists(string username, string password, bool useProxy)
		{
			authenticateUser(username, password, useProxy);		
			request.Service.spFunc = new Service.SetProgressFunc(setNewProgress);
			
			// Start the playlist fetch thread.
			progressPercent = 0;
			// Set before the thread starts, so a reader never sees the previous run's Done or Failed.
			status = YoutubeAPI.STATUS_FETCHING_PLAYLISTS;
			System.Threading.Thread playlist_thread =  new System.Threading.Thread(fetchPlaylist_Worker);
			playlist_thread.Name = "YoutubePlaylistFetch";
			playlist_thread.Start();
			// Returns only once the worker has started, which may also have finished by then.
			while (playlist_thread.ThreadState == System.Threading.ThreadState.Unstarted)
				;
		}
		/// <summary>
		/// Runs on the YoutubeFetchPlaylist thread; callers should read playlists only after status
		/// becomes Done.
		/// </summary>
		private void fetchPlaylist_Worker()
		{
			try {
				status = YoutubeAPI.STATUS_FETCHING_PLAYLISTS;

				// browse through playlists
				Google.GData.Client.Feed<Google.YouTube.Playlist> playlistFeed = request.GetPlaylistsFeed("default");
				// Cleared only after the feed request succeeds, so a failure before this point
				// leaves the previous list in place.
				playlists.Clear();
				foreach (Google.YouTube.Playlist playlist in playlistFeed.Entries)
				{
					System.Console.WriteLine("Title: " + playlist.Title);
					System.Console.WriteLine(playlist.Summary);
					System.Console.WriteLine("Number of entries: " + playlist.CountHint);
					playlists.Add(playlist);
				}
				status = YoutubeAPI.STATUS_DONE;
			} catch (ServiceUnavailableException se) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show("Service Unavailable : " + se.Message
					+ "\nYoutube is not providing the service to you now, Please try later.\n");
			} catch (AuthenticationException ae) {
                                status = YoutubeAPI.STATUS_FAILED;
                                MessageBox.Show("Login failed with error message '"+ ae.Message
					+ "'.\nPlease double check your username and password.\n\nDetails :\n"
					+ ae.TargetSite + "\n" +ae.ToString(), "Authentication Failed !");
			} catch (GDataRequestException ge) {
				status = YoutubeAPI.STATUS_FAILED;
				try {
					MessageBox.Show("GData Exception : " + ge.Message + "\n\nDetails :\n"
						+ ge.ResponseString);
				} catch (ArgumentException) {
					MessageBox.Show("GData Exception : " + ge.Message + "\n\nNo details provided.");
				}
			} catch (System.Net.WebException we) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show("Web Exception : " + we.Message 
						+"\n\nResponse : "+ we.Response);
			} catch (IOException ioe) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show("Network IO Exception : " + ioe.Message, "IO Exception");
			} catch (Exception e) {
				status = YoutubeAPI.STATUS_FAILED;
				MessageBox.Show(e.Message, "Internal Exception");
			}
		}	
	}
}
