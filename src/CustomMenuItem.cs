/*
 * A Windows Forms MenuItem that also carries a DocPlaylist, so a click handler can cast its sender
 * back and read which playlist was chosen.
 */
using System;
using System.Windows.Forms;
using NorvoRa.SerenadeLibrary;
namespace NorvoRa.SerenadeControl
{

	public class CustomMenuItem:MenuItem 
	{
		#region Constructors
		public CustomMenuItem():base()
		{
            
		}

		public CustomMenuItem(string name, System.EventHandler eventMethod):base(name, eventMethod)
		{
		}	

		#endregion
		#region Properties

		DocPlaylist itemdocPlaylist;		

		public DocPlaylist ItemDocPlaylist
		{
			get{return itemdocPlaylist;}
			set{itemdocPlaylist = value;}
		}				
		#endregion
	}
}
