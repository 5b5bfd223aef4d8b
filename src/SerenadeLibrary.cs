using System.Collections.Generic;
namespace NorvoRa.SerenadeLibrary
{

	/// <summary>
	/// A playlist of the library. A folder holds its nested playlists in Playlists, which a new
	/// DocPlaylist starts with empty, so the menus can recurse into it without a null check.
	/// </summary>
	public class DocPlaylist
	{
		#region Properties

		string name;
		DocPlaylistCollection playlists = new DocPlaylistCollection();
		bool isMaster;
		bool isMusic;
		bool isSmart;
		bool shared;
		string sirenPlaylistID;

		public string Name
		{
			get{return name;}
			set{name = value;}
		}

		public DocPlaylistCollection Playlists
		{
			get{return playlists;}
		}

		public bool IsMaster
		{
			get{return isMaster;}
			set{isMaster = value;}
		}

		public bool IsMusic
		{
			get{return isMusic;}
			set{isMusic = value;}
		}

		public bool IsSmart
		{
			get{return isSmart;}
			set{isSmart = value;}
		}

		/// <summary>
		/// True for a playlist that was downloaded rather than made in the library.
		/// </summary>
		public bool Shared
		{
			get{return shared;}
			set{shared = value;}
		}

		public string SirenPlaylistID
		{
			get{return sirenPlaylistID;}
			set{sirenPlaylistID = value;}
		}
		#endregion
	}

	public class DocPlaylistCollection : List<DocPlaylist>
	{
	}

	/// <summary>
	/// A playlist that was downloaded from the playlist service.
	/// </summary>
	public class DocPublishedPlaylist
	{
		#region Properties

		string name;
		string sirenPlaylistID;

		public string Name
		{
			get{return name;}
			set{name = value;}
		}

		public string SirenPlaylistID
		{
			get{return sirenPlaylistID;}
			set{sirenPlaylistID = value;}
		}
		#endregion
	}

	public class DocPublishedPlaylistCollection : List<DocPublishedPlaylist>
	{
	}
}
