/*
 * Drives ActionsContextMenu and PlayPlaylistMenu only through public members. The static helpers
 * build playlist trees and collections, and Item walks a menu by item text. Each test clicks items
 * with PerformClick and records what the delegates receive in lists, then compares those lists by
 * reference or by value. Expected texts include the ampersand that marks a Windows Forms access
 * key, so every lookup must spell a text exactly as the menu shows it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvoRa.SerenadeControl;
using NorvoRa.SerenadeLibrary;
using Xunit;

/// <summary>
/// Drives both menus as a program does: builds playlists, calls LoadPlaylists, clicks items by
/// their text and checks what the delegates received.
/// </summary>
public class MenuTests
{
    static DocPlaylist Playlist(string name, params DocPlaylist[] children)
    {
        DocPlaylist playlist = new DocPlaylist();
        playlist.Name = name;
        playlist.Playlists.AddRange(children);
        return playlist;
    }

    static DocPlaylistCollection Playlists(params DocPlaylist[] playlists)
    {
        DocPlaylistCollection collection = new DocPlaylistCollection();
        collection.AddRange(playlists);
        return collection;
    }

    static DocPublishedPlaylistCollection Downloaded(string name, string sirenPlaylistID)
    {
        DocPublishedPlaylist published = new DocPublishedPlaylist();
        published.Name = name;
        published.SirenPlaylistID = sirenPlaylistID;
        DocPublishedPlaylistCollection collection = new DocPublishedPlaylistCollection();
        collection.Add(published);
        return collection;
    }

    /// <summary>Follows a path of item texts down from the menu.</summary>
    static MenuItem Item(Menu menu, params string[] path)
    {
        foreach (string text in path)
        {
            // Single throws when a level has no item with that text or has more than one. A path
            // therefore also checks that each step is unique, which is why lookups among duplicate
            // names use an index instead.
            menu = menu.MenuItems.Cast<MenuItem>().Single(item => item.Text == text);
        }
        return (MenuItem)menu;
    }

    static string[] Texts(MenuItem item)
    {
        return item.MenuItems.Cast<MenuItem>().Select(child => child.Text).ToArray();
    }

    [Fact]
    public void CommandsCallTheirOwnDelegateAndNothingWithoutOne()
    {
        // Listed in the order the seen entries are expected, so the assertion below also checks
        // that each text is wired to its own delegate.
        string[] texts = { "Search &Library...", "&Manage Downloaded Playlists...", "&Go to my Homepage...",
            "Latest &News...", "&Settings...", "&About Cynolor DJ...", "&Help...", "E&xit" };
        ActionsContextMenu menu = new ActionsContextMenu();
        List<string> seen = new List<string>();
        menu.OnSearchMenu = () => seen.Add("search");
        menu.OnManagePlaylistMenu = () => seen.Add("manage");
        menu.OnGotoHomepageMenu = () => seen.Add("homepage");
        menu.OnLatestNewsMenu = () => seen.Add("news");
        menu.OnOptionsMenu = () => seen.Add("options");
        menu.OnAboutMenu = () => seen.Add("about");
        menu.OnHelpMenu = () => seen.Add("help");
        menu.OnExitMenu = () => seen.Add("exit");
        foreach (string text in texts)
        {
            Item(menu, text).PerformClick();
        }
        Assert.Equal(new[] { "search", "manage", "homepage", "news", "options", "about", "help", "exit" }, seen);

        // Has no delegates assigned, so the test passes only if clicking every command without a
        // delegate throws nothing.
        ActionsContextMenu bare = new ActionsContextMenu();
        foreach (string text in texts)
        {
            Item(bare, text).PerformClick();
        }
    }

    [Fact]
    public void PickPlaylistHandsOnTopLevelNestedAndDownloadedPlaylists()
    {
        DocPlaylist classic = Playlist("Classic");
        DocPlaylist rock = Playlist("Rock", classic);
        ActionsContextMenu menu = new ActionsContextMenu();
        menu.LoadPlaylists(Playlists(rock), Downloaded("Friday", "42"));
        List<DocPlaylist> picked = new List<DocPlaylist>();
        // The method group serves as the delegate, so each picked playlist is appended in click
        // order.
        menu.OnPickPlaylistActivated = picked.Add;

        Item(menu, "&Pick Playlist", "Rock").PerformClick();
        Item(menu, "&Pick Playlist", "Rock", "Classic").PerformClick();
        Item(menu, "&Pick Playlist", "Downloaded Playlists", "Friday").PerformClick();

        // Same checks identity: the delegate gets the loaded object itself, not a copy.
        Assert.Same(rock, picked[0]);
        Assert.Same(classic, picked[1]);
        // A downloaded entry arrives as a DocPlaylist carrying the published playlist's Name and
        // SirenPlaylistID, with Shared set to mark it as downloaded.
        Assert.Equal("Friday", picked[2].Name);
        Assert.Equal("42", picked[2].SirenPlaylistID);
        Assert.True(picked[2].Shared);
    }

    [Fact]
    public void UploadOffersOnlyUploadablePlaylistsAndEnablesAccordingly()
    {
        DocPlaylist classic = Playlist("Classic");
        DocPlaylist rock = Playlist("Rock", classic);
        // The master, music and smart folders are all named "Cynolor DJ" and hold a child. This
        // checks that upload leaves them out even though pick lists them.
        DocPlaylist master = Playlist("Cynolor DJ", Playlist("Library"));
        master.IsMaster = true;
        DocPlaylist music = Playlist("Cynolor DJ", Playlist("Songs"));
        music.IsMusic = true;
        DocPlaylist smartFolder = Playlist("Cynolor DJ", Playlist("Best"));
        smartFolder.IsSmart = true;
        DocPlaylist smart = Playlist("Top Rated");
        smart.IsSmart = true;
        ActionsContextMenu menu = new ActionsContextMenu();
        menu.LoadPlaylists(Playlists(master, music, smartFolder, smart, rock), Downloaded("Friday", "42"));
        List<DocPlaylist> uploaded = new List<DocPlaylist>();
        menu.OnPublishPlaylistActivated = uploaded.Add;
        List<DocPlaylist> picked = new List<DocPlaylist>();
        menu.OnPickPlaylistActivated = picked.Add;

        // Of the five loaded playlists only Rock is offered for upload; the master, music and
        // smart ones are left out, and the downloaded submenu comes first.
        Assert.Equal(new[] { "Downloaded Playlists", "Rock" }, Texts(Item(menu, "&Upload Playlist")));
        Item(menu, "&Upload Playlist", "Rock").PerformClick();
        Item(menu, "&Upload Playlist", "Rock", "Classic").PerformClick();
        Item(menu, "&Upload Playlist", "Downloaded Playlists", "Friday").PerformClick();
        Assert.Same(rock, uploaded[0]);
        Assert.Same(classic, uploaded[1]);
        Assert.Equal("42", uploaded[2].SirenPlaylistID);
        Assert.True(uploaded[2].Shared);
        // Upload clicks must reach only OnPublishPlaylistActivated, never the pick delegate.
        Assert.Empty(picked);

        // The three "Cynolor DJ" entries share a text, so Item would throw. They are taken by
        // index instead, and the assertion below expects them in load order: master, music,
        // smartFolder.
        MenuItem[] pick = Item(menu, "&Pick Playlist").MenuItems.Cast<MenuItem>().ToArray();
        pick[0].PerformClick();
        pick[1].PerformClick();
        pick[2].PerformClick();
        Item(menu, "&Pick Playlist", "Top Rated").PerformClick();
        Assert.Equal(new[] { master, music, smartFolder, smart }, picked);

        MenuItem upload = Item(menu, "&Upload Playlist");
        // Disabled by hand first, so only EnablePostPlaylist can make the next assertion pass.
        upload.Enabled = false;
        menu.EnablePostPlaylist();
        Assert.True(upload.Enabled);

        // A reload with nothing uploadable must empty the submenu. EnablePostPlaylist must then
        // disable it even though it was just enabled by hand.
        menu.LoadPlaylists(Playlists(master, smart), new DocPublishedPlaylistCollection());
        Assert.Empty(upload.MenuItems);
        upload.Enabled = true;
        menu.EnablePostPlaylist();
        Assert.False(upload.Enabled);
    }

    [Fact]
    public void MakePlaylistItemsHandOnTheirCategoryAndSwitchAlone()
    {
        string[] texts = { "Songs I've listened to", "Songs that sound like this song",
            "Songs of this general style", "Songs from this era" };
        MakePlaylistCategories[] categories = { MakePlaylistCategories.FromHistory, MakePlaylistCategories.FromSoundsLike,
            MakePlaylistCategories.FromGenre, MakePlaylistCategories.FromEra };
        ActionsContextMenu menu = new ActionsContextMenu();
        List<MakePlaylistCategories> made = new List<MakePlaylistCategories>();
        menu.OnMakePlaylistActivated = made.Add;
        foreach (string text in texts)
        {
            Item(menu, "&Make Playlist", text).PerformClick();
        }
        Assert.Equal(categories, made.ToArray());

        for (int switched = 0; switched < categories.Length; switched++)
        {
            // Exactly one category is off per pass. For example, with switched = 1 the expected
            // enabled states are true, false, true, true. Re-enabling afterwards lets the next
            // pass start with all four on.
            menu.SetMakePlaylistItemEnabled(categories[switched], false);
            Assert.Equal(texts.Select(text => text != texts[switched]), texts.Select(text => Item(menu, "&Make Playlist", text).Enabled));
            menu.SetMakePlaylistItemEnabled(categories[switched], true);
        }
    }

    [Fact]
    public void PlayPlaylistMenuHandsOnThePickedPlaylist()
    {
        DocPlaylist classic = Playlist("Classic");
        PlayPlaylistMenu menu = new PlayPlaylistMenu();
        menu.LoadPlaylists(Playlists(Playlist("Rock", classic)), new DocPublishedPlaylistCollection());
        List<DocPlaylist> picked = new List<DocPlaylist>();
        menu.OnPickPlaylistActivated = picked.Add;
        Item(menu, "&Pick Playlist", "Rock", "Classic").PerformClick();
        Assert.Equal(new[] { classic }, picked);
    }

    /// <summary>
    /// The pick list's rules, shared by both menus: the "Cynolor DJ" folder first and once,
    /// "Movies", "Music", master and music playlists left out below the separator, ampersands
    /// doubled, and a reload that replaces the entries.
    /// </summary>
    [Theory]
    [InlineData(typeof(ActionsContextMenu))]
    [InlineData(typeof(PlayPlaylistMenu))]
    public void PickListOrderFiltersAndReloads(System.Type menuType)
    {
        // Both menu types are built the same way. LoadPlaylists is reached through dynamic because
        // the test holds only a Menu.
        Menu menu = (Menu)System.Activator.CreateInstance(menuType);
        DocPlaylist master = Playlist("Library");
        master.IsMaster = true;
        DocPlaylist music = Playlist("Songs");
        music.IsMusic = true;
        // Movies, Music, the master and the music playlists must vanish. "Rock & Roll" must come
        // back with its ampersand doubled so it is not read as an access-key marker. The two
        // "Cynolor DJ" entries differ only in having a child.
        DocPlaylistCollection playlists = Playlists(Playlist("Rock & Roll"), Playlist("Movies"), Playlist("Music"),
            master, music, Playlist("Cynolor DJ", Playlist("Mix")), Playlist("Cynolor DJ"));
        // Loading twice checks that a reload replaces the entries; appending would double every
        // expected text.
        for (int load = 0; load < 2; load++)
        {
            ((dynamic)menu).LoadPlaylists(playlists, Downloaded("Friday", "42"));
        }
        Assert.Equal(new[] { "Cynolor DJ", "Downloaded Playlists", "-", "Rock && Roll", "Cynolor DJ" },
            Texts(Item(menu, "&Pick Playlist")));
        // Indexed because Single would find two "Cynolor DJ" items. The first one must be the
        // folder holding Mix.
        Assert.Equal(new[] { "Mix" }, Texts(Item(menu, "&Pick Playlist").MenuItems[0]));
    }

    [Fact]
    public void WithNothingToListOnlyPlayPlaylistMenuKeepsItsSeparator()
    {
        ActionsContextMenu actions = new ActionsContextMenu();
        actions.LoadPlaylists(new DocPlaylistCollection(), new DocPublishedPlaylistCollection());
        // With nothing loaded the actions menu leaves Pick Playlist empty and disabled, and Upload
        // Playlist is disabled too.
        Assert.Empty(Item(actions, "&Pick Playlist").MenuItems);
        Assert.False(Item(actions, "&Pick Playlist").Enabled);
        Assert.False(Item(actions, "&Upload Playlist").Enabled);

        PlayPlaylistMenu play = new PlayPlaylistMenu();
        play.LoadPlaylists(new DocPlaylistCollection(), new DocPublishedPlaylistCollection());
        // Unlike the actions menu, the play menu keeps its lone separator yet still disables the
        // item.
        Assert.Equal(new[] { "-" }, Texts(Item(play, "&Pick Playlist")));
        Assert.False(Item(play, "&Pick Playlist").Enabled);
    }
}
