using NorvoRa.SerenadeLibrary;
namespace NorvoRa.SerenadeControl
{
	/// <summary>
	/// Receives the playlist a menu item stands for when it is picked or chosen for upload.
	/// </summary>
	public delegate void PickPlaylistActivatedEventHandler(DocPlaylist playlist);

	/// <summary>
	/// The kinds of playlist the Make Playlist submenu offers.
	/// </summary>
	public enum MakePlaylistCategories
	{
		FromHistory,
		FromSoundsLike,
		FromGenre,
		FromEra
	}
}
