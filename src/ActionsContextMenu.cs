/*
 * Builds the application's actions context menu and turns clicks on its items into calls on public
 * delegate fields that the owner assigns. The constructor creates and wires the fixed items once.
 * LoadPlaylists fills the pick and upload submenus later, and uses addPlaylists to mirror each
 * playlist tree once for picking and once for uploading. Each playlist entry is a CustomMenuItem
 * that carries its DocPlaylist, which the pick or publish handler reads back from the sender and
 * passes on. The make-playlist items share one handler, which identifies the clicked item by
 * reference and reports a MakePlaylistCategories value.
 */
using System;
using System.Windows.Forms;
using NorvoRa.SerenadeLibrary;

namespace NorvoRa.SerenadeControl
{
    /// <summary>
    /// Derives from the Windows Forms ContextMenu, so every entry is a MenuItem, and the menu
    /// appears wherever the owner attaches it.
    /// </summary>
    public class ActionsContextMenu : ContextMenu
    {
        #region Constructor

        public ActionsContextMenu()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Creates the fixed items, adds the top-level ones in display order and wires their Click
        /// handlers; a Text of "-" makes a separator, and "&amp;" marks the next letter as the
        /// access key. Setting Index moves an item within its parent, so the make-playlist submenu,
        /// added as History, SoundsLike, Genre, Era, is reordered: History to index 3 gives
        /// SoundsLike, Genre, Era, History, and the later Index values 0, 1 and 2 keep that order.
        /// The pick and upload items get no handler and start with no sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.pickPlaylistMenuItem = new CustomMenuItem();
            this.publishPlaylistMenuItem = new CustomMenuItem();
            this.managePlaylistMenuItem = new CustomMenuItem();
            this.makeplaylistMenuItem = new MenuItem();
            this.gotoHomepageSeparatorMenuItem = new MenuItem();
            this.makePlaylistSeparatorMenuItem = new MenuItem();
            this.searchMenuItem = new MenuItem();
            this.optionsMenuItem = new MenuItem();
            this.optionsSeparatorMenuItem = new MenuItem();
            this.aboutMenuItem = new MenuItem();
            this.helpMenuItem = new MenuItem();
            this.exitSeparatorMenuItem = new MenuItem();
            this.exitMenuItem = new MenuItem();
            this.playlistFromHistory = new MenuItem();
            this.playlistFromSoundsLike = new MenuItem();
            this.playlistFromGenre = new MenuItem();
            this.playlistFromEra = new MenuItem();
            this.gotoHomepageMenuItem = new MenuItem();
            this.latestNewsMenuItem = new MenuItem();
            //
            // menu
            //
            this.MenuItems.AddRange(new MenuItem[] {
                                                       this.searchMenuItem,
                                                       this.pickPlaylistMenuItem,
                                                       this.makePlaylistSeparatorMenuItem,
                                                       this.makeplaylistMenuItem,
                                                       this.publishPlaylistMenuItem,
                                                       this.managePlaylistMenuItem,
                                                       this.gotoHomepageSeparatorMenuItem,
                                                       this.gotoHomepageMenuItem,
                                                       this.latestNewsMenuItem,
                                                       this.optionsSeparatorMenuItem,
                                                       this.optionsMenuItem,
                                                       this.aboutMenuItem,
                                                       this.helpMenuItem,
                                                       this.exitSeparatorMenuItem,
                                                       this.exitMenuItem});
            //
            // searchMenuItem
            //
            this.searchMenuItem.Index = 0;
            this.searchMenuItem.Text = "Search &Library...";
            this.searchMenuItem.Click += new EventHandler(SearchMenuItem_Click);
            //
            //pickPlaylistMenuItem
            //
            this.pickPlaylistMenuItem.Index = 1;
            this.pickPlaylistMenuItem.Text = "&Pick Playlist";
            //
            // makePlaylistSeparatorMenuItem
            // 
            this.makePlaylistSeparatorMenuItem.Index = 2;
            this.makePlaylistSeparatorMenuItem.Text = "-";
            //
            // makeplaylistMenuItem
            // 
            this.makeplaylistMenuItem.Index = 3;
            this.makeplaylistMenuItem.Text = "&Make Playlist";

            this.makeplaylistMenuItem.MenuItems.AddRange(new MenuItem[] { this.playlistFromHistory,
																		  this.playlistFromSoundsLike,
																		  this.playlistFromGenre,
																		  this.playlistFromEra});

            // publishPlaylistMenuItem
            // 
            this.publishPlaylistMenuItem.Index = 4;
            this.publishPlaylistMenuItem.Text = "&Upload Playlist";
            //
            // managePlaylistMenuItem
            // 
            this.managePlaylistMenuItem.Index = 5;
            this.managePlaylistMenuItem.Text = "&Manage Downloaded Playlists...";
            this.managePlaylistMenuItem.Click += new EventHandler(ManagePlaylistMenuItem_Click);
            //
            // gotoHomepageSeparatorMenuItem 
            // 
            this.gotoHomepageSeparatorMenuItem.Index = 6;
            this.gotoHomepageSeparatorMenuItem.Text = "-";
            //
            // gotoHomepageMenuItem
            // 
            this.gotoHomepageMenuItem.Index = 7;
            this.gotoHomepageMenuItem.Text = "&Go to my Homepage...";
            this.gotoHomepageMenuItem.Click += new EventHandler(GotoHomepageMenuItem_Click);
            //
            // latestNewsMenuItem
            // 
            this.latestNewsMenuItem.Index = 8;
            this.latestNewsMenuItem.Text = "Latest &News...";
            this.latestNewsMenuItem.Click += new EventHandler(LatestNewsMenuItem_Click);
            //
            // optionsSeparatorMenuItem
            // 
            this.optionsSeparatorMenuItem.Index = 9;
            this.optionsSeparatorMenuItem.Text = "-";
            //
            // optionsMenuItem
            // 
            this.optionsMenuItem.Index = 10;
            this.optionsMenuItem.Text = "&Settings...";
            this.optionsMenuItem.Click += new EventHandler(this.OptionsMenuItem_Click);
            //
            // aboutMenuItem
            // 
            this.aboutMenuItem.Index = 11;
            this.aboutMenuItem.Text = "&About Cynolor DJ...";
            this.aboutMenuItem.Click += new EventHandler(AboutMenuItem_Click);
            //
            // helpMenuItem
            // 
            this.helpMenuItem.Index = 12;
            this.helpMenuItem.Text = "&Help...";
            this.helpMenuItem.Click += new EventHandler(HelpMenuItem_Click);
            //
            // exitSeparatorMenuItem
            // 
            this.exitSeparatorMenuItem.Index = 13;
            this.exitSeparatorMenuItem.Text = "-";
            //
            // exitMenuItem 
            // 
            this.exitMenuItem.Index = 14;
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click +=new EventHandler(ExitMenuItem_Click);
            //
            // playlistFromHistory
            // 
            this.playlistFromHistory.Index = 3;
            this.playlistFromHistory.Text = "Songs I've listened to";
            this.playlistFromHistory.Click += new EventHandler(MakePlaylistMenuItem_Click);
            //
            // playlistFromSoundsLike
            // 
            this.playlistFromSoundsLike.Index = 0;
            this.playlistFromSoundsLike.Text = "Songs that sound like this song";
            this.playlistFromSoundsLike.Click += new EventHandler(MakePlaylistMenuItem_Click);
            //
            // playlistFromGenre
            // 
            this.playlistFromGenre.Index = 1;
            this.playlistFromGenre.Text = "Songs of this general style";
            this.playlistFromGenre.Click += new EventHandler(MakePlaylistMenuItem_Click);
            //
            // playlistFromEra
            // 
            this.playlistFromEra.Index = 2;
            this.playlistFromEra.Text = "Songs from this era";
            this.playlistFromEra.Click += new EventHandler(MakePlaylistMenuItem_Click);
        }

        #region Public Methods
        /// <summary>
        /// Recomputes the upload item's enabled state from its current sub-items, using the same
        /// rule LoadPlaylists applies at its end.
        /// </summary>
        public void EnablePostPlaylist()
        {
            this.publishPlaylistMenuItem.Enabled = this.publishPlaylistMenuItem.MenuItems.Count > 0;
        }

        /// <summary>
        /// Load existing playlists into context menu
        /// </summary>
        public void LoadPlaylists(DocPlaylistCollection playlists, DocPublishedPlaylistCollection publishedPlaylists)
        {
            this._playlists = playlists;
            // Both submenus are cleared first, so calling this again rebuilds them instead of
            // appending duplicate entries.
            this.pickPlaylistMenuItem.MenuItems.Clear();
            this.publishPlaylistMenuItem.MenuItems.Clear();		

            // Populate the Playlist Sub-Menu
            CustomMenuItem itemPlaylist;

            foreach (DocPlaylist playlist in playlists)
            {
                // First pass: only a non-empty "Cynolor DJ" folder is placed here, so it heads
                // both submenus ahead of the downloaded playlists and the rest.
                if( playlist.Name == "Cynolor DJ" && playlist.Playlists.Count > 0 ) 
                {
                    // Doubling "&" makes a name such as "Rock & Roll" show its ampersand instead
                    // of underlining the next character as an access key.
                    itemPlaylist = new CustomMenuItem(playlist.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                    // The item keeps the playlist object itself, which PickPlaylistMenuItem_Click
                    // reads back from the sender and hands to OnPickPlaylistActivated.
                    itemPlaylist.ItemDocPlaylist = playlist;	
                    if (playlist.Playlists != null && playlist.Playlists.Count > 0)
                    {					
                        // Passing true sends every nested item in this branch to
                        // PickPlaylistMenuItem_Click.
                        addPlaylists (playlist.Playlists, itemPlaylist, true);
                    }
                    this.pickPlaylistMenuItem.MenuItems.Add (itemPlaylist);

                    // Smart, master and music playlists stay pick-only; every other playlist also
                    // gets its own item in the upload submenu, wired to the publish handler.
                    if( !playlist.IsMaster && !playlist.IsMusic && !playlist.IsSmart )
                    {
                        // Populate the Publish Playlists Sub-Menu
                        itemPlaylist = new CustomMenuItem (playlist.Name.Replace("&", "&&"), new EventHandler(this.PublishPlaylistMenuItem_Click));
                        itemPlaylist.ItemDocPlaylist = playlist;	
                        if (playlist.Playlists != null && playlist.Playlists.Count > 0)
                        {					
                            // Passing false sends the whole nested upload branch to
                            // PublishPlaylistMenuItem_Click.
                            addPlaylists (playlist.Playlists, itemPlaylist, false);
                        }
                        this.publishPlaylistMenuItem.MenuItems.Add (itemPlaylist);
                    }
                }
            }

            // Published playlists are grouped under a "Downloaded Playlists" container in each
            // submenu; the containers have no click handler and exist only when at least one
            // published playlist is given.
            if (publishedPlaylists.Count > 0)
            {
                CustomMenuItem mnuDownloaded = new CustomMenuItem();
                mnuDownloaded.Text = "Downloaded Playlists";

                CustomMenuItem mnuDownloadedPublish = new CustomMenuItem();
                mnuDownloadedPublish.Text = "Downloaded Playlists";

                foreach (DocPublishedPlaylist published in publishedPlaylists)
                {
                    itemPlaylist = new CustomMenuItem(published.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                    // A published entry is not a DocPlaylist, so a new one is built carrying only
                    // its name, Shared = true and its SirenPlaylistID; the other fields are left
                    // as the DocPlaylist constructor sets them.
                    DocPlaylist docPlay = new DocPlaylist();
                    docPlay.Name = published.Name;
                    docPlay.Shared = true;
                    docPlay.SirenPlaylistID = published.SirenPlaylistID;
                    itemPlaylist.ItemDocPlaylist = docPlay;	
                    mnuDownloaded.MenuItems.Add(itemPlaylist);

                    // A second DocPlaylist is built for the upload item, so the pick and upload
                    // items never share one instance.
                    itemPlaylist = new CustomMenuItem(published.Name.Replace("&", "&&"),new EventHandler(this.PublishPlaylistMenuItem_Click));
                    docPlay = new DocPlaylist();
                    docPlay.Name = published.Name;
                    docPlay.Shared = true;
                    docPlay.SirenPlaylistID = published.SirenPlaylistID;
                    itemPlaylist.ItemDocPlaylist = docPlay;	
                    mnuDownloadedPublish.MenuItems.Add (itemPlaylist);

                }

                // The containers go after the first-pass folder, so the pick submenu reads: that
                // folder, Downloaded Playlists, separator, then the second-pass playlists.
                this.pickPlaylistMenuItem.MenuItems.Add(mnuDownloaded);
                this.publishPlaylistMenuItem.MenuItems.Add(mnuDownloadedPublish);
            }

            // Add a seperator
            if (this.pickPlaylistMenuItem.MenuItems.Count > 0) 
            {
                // The separator is added only when the pick submenu already has entries, so it
                // never opens the list; with none, the second-pass items start the list directly.
                MenuItem mnuSep = new MenuItem();
                mnuSep.Text = "-";
                this.pickPlaylistMenuItem.MenuItems.Add (mnuSep);

            }else if( this.publishPlaylistMenuItem.MenuItems.Count > 0)
            {
                MenuItem mnuSep = new MenuItem();
                mnuSep.Text = "-";
                this.publishPlaylistMenuItem.MenuItems.Add (mnuSep);
            }

            // Second pass: every remaining playlist except those named "Movies" or "Music" and
            // master or music ones, placed after the separator. The "Cynolor DJ" case is skipped
            // because the first pass already added it.
            foreach (DocPlaylist playlist in playlists)
            {
                // An empty folder with the first-pass name fails this test and is treated here
                // like any other playlist.
                if( playlist.Name == "Cynolor DJ" && playlist.Playlists.Count > 0 ) 
                {
                    // handled above
                }else if( playlist.Name != "Movies" && playlist.Name != "Music" && !playlist.IsMaster && !playlist.IsMusic)
                {
                    // Example: a smart playlist named "Road Trip" passes this filter and appears
                    // under Pick Playlist, but the IsSmart test below gives it no upload item; a
                    // playlist named "Music" appears in neither submenu.
                    itemPlaylist = new CustomMenuItem(playlist.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                    itemPlaylist.ItemDocPlaylist = playlist;	
                    if (playlist.Playlists != null && playlist.Playlists.Count > 0)
                    {					
                        addPlaylists (playlist.Playlists, itemPlaylist, true);
                    }
                    this.pickPlaylistMenuItem.MenuItems.Add (itemPlaylist);

                    // IsMaster and IsMusic are already false here, so only IsSmart decides whether
                    // an upload item is made.
                    if( !playlist.IsMaster && !playlist.IsMusic && !playlist.IsSmart )
                    {
                        // Populate the Publish Playlists Sub-Menu
                        itemPlaylist = new CustomMenuItem (playlist.Name.Replace("&", "&&"), new EventHandler(this.PublishPlaylistMenuItem_Click));
                        itemPlaylist.ItemDocPlaylist = playlist;	
                        if (playlist.Playlists != null && playlist.Playlists.Count > 0)
                        {					
                            addPlaylists (playlist.Playlists, itemPlaylist, false);
                        }
                        this.publishPlaylistMenuItem.MenuItems.Add (itemPlaylist);
                    }
                }
            }

            // Disable Playlists menu if there are no playlists
            this.pickPlaylistMenuItem.Enabled = this.pickPlaylistMenuItem.MenuItems.Count > 0;
            // The pick item is disabled only when no playlist passed either filter and no
            // published playlists were given; setting Visible off and then on leaves it shown
            // either way.
            this.pickPlaylistMenuItem.Visible = false;
            this.pickPlaylistMenuItem.Visible = true;

            // Show The Upload menu item
            this.publishPlaylistMenuItem.Enabled = this.publishPlaylistMenuItem.MenuItems.Count > 0;
            // Example: when every remaining playlist is smart and nothing was published, the
            // upload submenu stays empty and the item is disabled.
            this.publishPlaylistMenuItem.Visible = false;
            this.publishPlaylistMenuItem.Visible = true;

        }

        /// <summary>
        /// Recursively adds the nested playlists as sub-items of the given menu item.
        /// </summary>
        /// <param name="playlists"></param>
        /// <param name="mnuItem"></param>
        /// <param name="pickPlaylist"></param>
        public void addPlaylists(DocPlaylistCollection playlists, CustomMenuItem mnuItem, bool pickPlaylist)
        {
            // Builds items depth first: the recursive call fills each child's own sub-items before
            // the child is attached, so a branch is complete when added. Recursion ends at
            // playlists whose Playlists collection is empty, and pickPlaylist passes down
            // unchanged, so a whole subtree uses one handler.
            CustomMenuItem itemPlaylist = null;

            foreach (DocPlaylist insidePlaylist in playlists)					
            {
                if( pickPlaylist ) {
                    itemPlaylist  = new CustomMenuItem(insidePlaylist.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                }else {
                    itemPlaylist = new CustomMenuItem(insidePlaylist.Name.Replace("&", "&&"), new EventHandler(this.PublishPlaylistMenuItem_Click));
                }
                itemPlaylist.ItemDocPlaylist  = insidePlaylist;	
                this.addPlaylists(insidePlaylist.Playlists, itemPlaylist, pickPlaylist);
                mnuItem.MenuItems.Add(itemPlaylist);
            }
        }

        /// <summary>
        /// Maps each category to its submenu item; a value outside the four handled cases changes
        /// nothing.
        /// </summary>
        public void SetMakePlaylistItemEnabled(MakePlaylistCategories makePlaylistCategory, bool enabled)
        {
            switch (makePlaylistCategory) 
            {
                case MakePlaylistCategories.FromHistory:
                    this.playlistFromHistory.Enabled = enabled;
                    break;
                case MakePlaylistCategories.FromSoundsLike:
                    this.playlistFromSoundsLike.Enabled = enabled;
                    break;
                case MakePlaylistCategories.FromGenre:
                    this.playlistFromGenre.Enabled = enabled;
                    break;
                case MakePlaylistCategories.FromEra:
                    this.playlistFromEra.Enabled = enabled;
                    break;
            }
        }

        #endregion

        #region Delegates
        /// <summary>
        /// These are public delegate fields, not events, so assigning one replaces any earlier
        /// subscriber. Each stays null until the owner sets it.
        /// </summary>
        public PickPlaylistActivatedEventHandler OnPickPlaylistActivated;
        public PickPlaylistActivatedEventHandler OnPublishPlaylistActivated;

        /// <summary>
        /// Parameterless signature shared by the fixed commands below.
        /// </summary>
        public delegate void ActionsMenuEventHandler();
        public ActionsMenuEventHandler OnManagePlaylistMenu;

        /// <summary>
        /// Receives the category of the clicked make-playlist item.
        /// </summary>
        public delegate void MakePlaylistActivatedEventHandler(MakePlaylistCategories makePlaylistCategory);
        public MakePlaylistActivatedEventHandler OnMakePlaylistActivated;

        public ActionsMenuEventHandler OnExitMenu;
        public ActionsMenuEventHandler OnAboutMenu;
        public ActionsMenuEventHandler OnOptionsMenu;
        public ActionsMenuEventHandler OnHelpMenu;
        public ActionsMenuEventHandler OnSearchMenu;
        public ActionsMenuEventHandler OnLatestNewsMenu;
        public ActionsMenuEventHandler OnGotoHomepageMenu;
        #endregion

        #region Events
        /// <summary>
        /// Each fixed-item handler ignores sender and e and only forwards to its matching delegate,
        /// so a click with nothing assigned does nothing.
        /// </summary>
        protected void GotoHomepageMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnGotoHomepageMenu == null)
            {
                return;
            }
            OnGotoHomepageMenu();
        }
        protected void LatestNewsMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnLatestNewsMenu == null)
            {
                return;
            }
            OnLatestNewsMenu();
        }

        protected void ExitMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnExitMenu == null)
            {
                return;
            }
            OnExitMenu();
        }
        protected void SearchMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnSearchMenu == null)
            {
                return;
            }
            OnSearchMenu();
        }

        protected void ManagePlaylistMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnManagePlaylistMenu == null)
            {
                return;
            }
            OnManagePlaylistMenu();
        }

        protected void OptionsMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnOptionsMenu == null)
            {
                return;
            }
            OnOptionsMenu();
        }

        protected void AboutMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnAboutMenu == null)
            {
                return;
            }
            OnAboutMenu();
        }

        protected void HelpMenuItem_Click(object sender, EventArgs e)
        {
            // if no delegate attached, return
            if (OnHelpMenu == null)
            {
                return;
            }
            OnHelpMenu();
        }
        #endregion

        protected void PickPlaylistMenuItem_Click(object sender, EventArgs e)
        {
            // The cast holds because only CustomMenuItem objects built in LoadPlaylists and
            // addPlaylists use this handler. The playlist passed on is either the user's own
            // DocPlaylist or one built for a downloaded entry.
            CustomMenuItem item = (CustomMenuItem)sender;
            DocPlaylist playlist = item.ItemDocPlaylist;
            if( OnPickPlaylistActivated != null ) 
            {
                OnPickPlaylistActivated(playlist);
            }
        }

        protected void PublishPlaylistMenuItem_Click(object sender, EventArgs e)
        {
            // Mirrors the pick handler but raises OnPublishPlaylistActivated; only items in the
            // upload submenu tree are wired here.
            CustomMenuItem item = (CustomMenuItem)sender;
            DocPlaylist playlist = item.ItemDocPlaylist;
            if( this.OnPublishPlaylistActivated != null ) 
            {
                this.OnPublishPlaylistActivated(playlist);
            }
        }

        protected void MakePlaylistMenuItem_Click(object sender, EventArgs e)
        {
            if (OnMakePlaylistActivated == null)
            {
                return;
            }

            // The sender is compared by reference with the four submenu fields to recover the
            // category; a sender that matches none raises nothing.
            if (sender == this.playlistFromHistory)
            {
                OnMakePlaylistActivated(MakePlaylistCategories.FromHistory);
            }
            else if (sender == this.playlistFromSoundsLike)
            {
                OnMakePlaylistActivated(MakePlaylistCategories.FromSoundsLike);
            }
            else if (sender == this.playlistFromGenre)
            {
                OnMakePlaylistActivated(MakePlaylistCategories.FromGenre);
            }
            else if (sender == this.playlistFromEra)
            {
                OnMakePlaylistActivated(MakePlaylistCategories.FromEra);
            }
        }
        #endregion

        #region Private Members
        private CustomMenuItem publishPlaylistMenuItem;
        private CustomMenuItem pickPlaylistMenuItem;
        private System.Windows.Forms.MenuItem makeplaylistMenuItem;
        private CustomMenuItem managePlaylistMenuItem;

        private System.Windows.Forms.MenuItem gotoHomepageSeparatorMenuItem;
        private System.Windows.Forms.MenuItem makePlaylistSeparatorMenuItem;
        private System.Windows.Forms.MenuItem searchMenuItem;
        private System.Windows.Forms.MenuItem optionsMenuItem;
        private System.Windows.Forms.MenuItem optionsSeparatorMenuItem;
        private System.Windows.Forms.MenuItem aboutMenuItem;
        private System.Windows.Forms.MenuItem helpMenuItem;
        private System.Windows.Forms.MenuItem exitSeparatorMenuItem;
        private System.Windows.Forms.MenuItem exitMenuItem;
        private System.Windows.Forms.MenuItem playlistFromHistory;
        private System.Windows.Forms.MenuItem playlistFromSoundsLike;
        private System.Windows.Forms.MenuItem playlistFromGenre;
        private System.Windows.Forms.MenuItem playlistFromEra;
        private System.Windows.Forms.MenuItem gotoHomepageMenuItem;
        private System.Windows.Forms.MenuItem latestNewsMenuItem;
        private DocPlaylistCollection _playlists;
        #endregion
    }
}
