/*
 * Builds a small window whose form carries an ActionsContextMenu and whose bordered label carries
 * a PlayPlaylistMenu. Both menus load the same two collections: a folder with two nested
 * playlists, a smart playlist, and one downloaded playlist. Every delegate goes through Report, so
 * each click shows in the status bar and on the console.
 */
using System;
using System.Windows.Forms;
using NorvoRa.SerenadeControl;
using NorvoRa.SerenadeLibrary;

/// <summary>
/// A short example of a program that uses both menus: the window's right-click menu is an
/// ActionsContextMenu, the box inside it has a PlayPlaylistMenu, and every delegate reports what
/// fired in the window and on standard output.
/// </summary>
public class ExampleForm : Form
{
    /// <summary>
    /// Docked at the bottom and written by Report, so it always shows the most recent action.
    /// </summary>
    Label status = new Label();

    public ExampleForm()
    {
        Text = "NorvoRa.SerenadeControl example";
        Label playBox = new Label();
        playBox.Text = "Right-click here to play a playlist; right-click the window for everything else.";
        playBox.BorderStyle = BorderStyle.FixedSingle;
        playBox.SetBounds(20, 20, 240, 80);
        status.Dock = DockStyle.Bottom;
        Controls.Add(playBox);
        Controls.Add(status);

        // Road Trip becomes a folder because its nested playlists go into its own Playlists
        // collection, which DocPlaylist creates empty.
        DocPlaylist roadTrip = NewPlaylist("Road Trip");
        roadTrip.Playlists.Add(NewPlaylist("Morning Drive"));
        roadTrip.Playlists.Add(NewPlaylist("Night Drive"));
        DocPlaylist mostPlayed = NewPlaylist("Most Played");
        mostPlayed.IsSmart = true;
        DocPlaylistCollection playlists = new DocPlaylistCollection();
        playlists.Add(roadTrip);
        playlists.Add(mostPlayed);
        DocPublishedPlaylist fridayMix = new DocPublishedPlaylist();
        fridayMix.Name = "Friday Mix";
        fridayMix.SirenPlaylistID = "1";
        DocPublishedPlaylistCollection downloaded = new DocPublishedPlaylistCollection();
        downloaded.Add(fridayMix);

        ActionsContextMenu actions = new ActionsContextMenu();
        // Both menus get the very same collection objects, so they list the same playlists.
        actions.LoadPlaylists(playlists, downloaded);
        actions.OnPickPlaylistActivated = playlist => Report("Pick Playlist: " + playlist.Name);
        actions.OnPublishPlaylistActivated = playlist => Report("Upload Playlist: " + playlist.Name);
        actions.OnMakePlaylistActivated = category => Report("Make Playlist: " + category);
        actions.OnManagePlaylistMenu = () => Report("Manage Downloaded Playlists");
        actions.OnSearchMenu = () => Report("Search Library");
        actions.OnGotoHomepageMenu = () => Report("Go to my Homepage");
        actions.OnLatestNewsMenu = () => Report("Latest News");
        actions.OnOptionsMenu = () => Report("Settings");
        actions.OnAboutMenu = () => Report("About");
        actions.OnHelpMenu = () => Report("Help");
        // Exit is the only delegate that does more than report: it closes the form, which ends
        // Application.Run in Main.
        actions.OnExitMenu = () => { Report("Exit"); Close(); };
        ContextMenu = actions;

        PlayPlaylistMenu play = new PlayPlaylistMenu();
        play.LoadPlaylists(playlists, downloaded);
        play.OnPickPlaylistActivated = playlist => Report("Play Playlist: " + playlist.Name);
        // A right-click on the label opens this menu instead of the form's menu.
        playBox.ContextMenu = play;
    }

    static DocPlaylist NewPlaylist(string name)
    {
        DocPlaylist playlist = new DocPlaylist();
        playlist.Name = name;
        return playlist;
    }

    void Report(string what)
    {
        Console.WriteLine(what);
        status.Text = what;
    }

    /// <summary>
    /// Windows Forms runs its message loop on a single-threaded apartment thread.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.Run(new ExampleForm());
    }
}
