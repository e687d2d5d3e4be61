using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace GarbeLia.Properties
{
	/// <summary>
	///   一个强类型的资源类，用于查找本地化的字符串等。
	/// </summary>
	// 此类是由 StronglyTypedResourceBuilder
	// 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
	// 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
	// (以 /str 作为命令选项)，或重新生成 VS 项目。
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		/// <summary>
		///   返回此类使用的已缓存的 ResourceManager 实例。
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("GarbeLia.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		///   使用此强类型资源类，为所有资源查找
		///   重写当前线程的 CurrentUICulture 属性。
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap Add
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Add", resourceCulture);
			}
		}

		internal static Bitmap Add_Appointment
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Add Appointment", resourceCulture);
			}
		}

		internal static Bitmap Add_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Add Green Button", resourceCulture);
			}
		}

		internal static Bitmap Add_To_Favorite
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Add To Favorite", resourceCulture);
			}
		}

		internal static Bitmap Appointment_Cool
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Appointment Cool", resourceCulture);
			}
		}

		internal static Bitmap Appointment_Urgent
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Appointment Urgent", resourceCulture);
			}
		}

		internal static Bitmap Audio_CD
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Audio CD", resourceCulture);
			}
		}

		internal static Bitmap Audio_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Audio Document", resourceCulture);
			}
		}

		internal static Bitmap Backup_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Backup Green Button", resourceCulture);
			}
		}

		internal static Bitmap Bandwidth
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Bandwidth", resourceCulture);
			}
		}

		internal static Bitmap Blue_Ball
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Blue Ball", resourceCulture);
			}
		}

		internal static Bitmap Cancel_Red_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Cancel Red Button", resourceCulture);
			}
		}

		internal static Bitmap CD
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("CD", resourceCulture);
			}
		}

		internal static Bitmap Clear_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Clear Green Button", resourceCulture);
			}
		}

		internal static Bitmap Coherence
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Coherence", resourceCulture);
			}
		}

		internal static Bitmap Desktop
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Desktop", resourceCulture);
			}
		}

		internal static Bitmap Discussion
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Discussion", resourceCulture);
			}
		}

		internal static Bitmap Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Document", resourceCulture);
			}
		}

		internal static Bitmap Donate
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Donate", resourceCulture);
			}
		}

		internal static Bitmap Eject_Blue_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Eject Blue Button", resourceCulture);
			}
		}

		internal static Bitmap Export_To_Audio_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Export To Audio Document", resourceCulture);
			}
		}

		internal static Bitmap Export_To_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Export To Document", resourceCulture);
			}
		}

		internal static Bitmap Export_To_Movie_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Export To Movie Document", resourceCulture);
			}
		}

		internal static Bitmap Export_To_Picture_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Export To Picture Document", resourceCulture);
			}
		}

		internal static Bitmap Favorite
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Favorite", resourceCulture);
			}
		}

		internal static Bitmap Forward_Mail
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Forward Mail", resourceCulture);
			}
		}

		internal static Bitmap Fullscreen
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Fullscreen", resourceCulture);
			}
		}

		internal static Bitmap Gear
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Gear", resourceCulture);
			}
		}

		internal static Bitmap Gear_Alt
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Gear Alt", resourceCulture);
			}
		}

		internal static Bitmap Gear_Alt1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Gear Alt1", resourceCulture);
			}
		}

		internal static Bitmap Get_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Get Document", resourceCulture);
			}
		}

		internal static Bitmap Get_Info_Blue_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Get Info Blue Button", resourceCulture);
			}
		}

		internal static Bitmap Get_Info_Purple_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Get Info Purple Button", resourceCulture);
			}
		}

		internal static Bitmap Get_Mail
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Get Mail", resourceCulture);
			}
		}

		internal static Bitmap Green_Ball
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Green Ball", resourceCulture);
			}
		}

		internal static Bitmap Grey_Ball
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Grey Ball", resourceCulture);
			}
		}

		internal static Bitmap Help_Blue_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Help Blue Button", resourceCulture);
			}
		}

		internal static Bitmap Help_Purple_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Help Purple Button", resourceCulture);
			}
		}

		internal static Bitmap History
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("History", resourceCulture);
			}
		}

		internal static Bitmap iChat
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("iChat", resourceCulture);
			}
		}

		internal static Bitmap iChat_Alt
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("iChat Alt", resourceCulture);
			}
		}

		internal static Bitmap Import_Audio_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Import Audio Document", resourceCulture);
			}
		}

		internal static Bitmap Import_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Import Document", resourceCulture);
			}
		}

		internal static Bitmap Import_Movie_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Import Movie Document", resourceCulture);
			}
		}

		internal static Bitmap Import_Picture_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Import Picture Document", resourceCulture);
			}
		}

		internal static Bitmap Internet_History
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Internet History", resourceCulture);
			}
		}

		internal static Bitmap Mail
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Mail", resourceCulture);
			}
		}

		internal static Bitmap Menu
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Menu", resourceCulture);
			}
		}

		internal static Bitmap Menu_Item
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Menu Item", resourceCulture);
			}
		}

		internal static Bitmap Minus_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Minus Green Button", resourceCulture);
			}
		}

		internal static Bitmap Minus_Red_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Minus Red Button", resourceCulture);
			}
		}

		internal static Bitmap Movie_CD
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Movie CD", resourceCulture);
			}
		}

		internal static Bitmap Movie_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Movie Document", resourceCulture);
			}
		}

		internal static Bitmap Mr__Bomb
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Mr. Bomb", resourceCulture);
			}
		}

		internal static Bitmap Network
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Network", resourceCulture);
			}
		}

		internal static Bitmap New_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("New Document", resourceCulture);
			}
		}

		internal static Bitmap New_Mail
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("New Mail", resourceCulture);
			}
		}

		internal static Bitmap Orange_Ball
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Orange Ball", resourceCulture);
			}
		}

		internal static Bitmap Pause
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Pause", resourceCulture);
			}
		}

		internal static Bitmap Pause_All
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Pause All", resourceCulture);
			}
		}

		internal static Bitmap Pause_Blue_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Pause Blue Button", resourceCulture);
			}
		}

		internal static Bitmap Pause_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Pause Green Button", resourceCulture);
			}
		}

		internal static Bitmap Picture_CD
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Picture CD", resourceCulture);
			}
		}

		internal static Bitmap Picture_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Picture Document", resourceCulture);
			}
		}

		internal static Bitmap Play
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Play", resourceCulture);
			}
		}

		internal static Bitmap Play_All
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Play All", resourceCulture);
			}
		}

		internal static Bitmap Play_Blue_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Play Blue Button", resourceCulture);
			}
		}

		internal static Bitmap Play_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Play Green Button", resourceCulture);
			}
		}

		internal static Bitmap Play_Green_Button1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Play Green Button1", resourceCulture);
			}
		}

		internal static Bitmap Play1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Play1", resourceCulture);
			}
		}

		internal static Bitmap Plugin_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Plugin Green Button", resourceCulture);
			}
		}

		internal static Bitmap Purple_Ball
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Purple Ball", resourceCulture);
			}
		}

		internal static Bitmap Record_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Record Button", resourceCulture);
			}
		}

		internal static Bitmap Record_Button1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Record Button1", resourceCulture);
			}
		}

		internal static Bitmap Record_Red_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Record Red Button", resourceCulture);
			}
		}

		internal static Bitmap Red_Ball
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Red Ball", resourceCulture);
			}
		}

		internal static Bitmap Remove
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Remove", resourceCulture);
			}
		}

		internal static Bitmap Remove_Appointment
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Remove Appointment", resourceCulture);
			}
		}

		internal static Bitmap Remove_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Remove Document", resourceCulture);
			}
		}

		internal static Bitmap Rename_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Rename Document", resourceCulture);
			}
		}

		internal static Bitmap Run
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Run", resourceCulture);
			}
		}

		internal static Bitmap Run1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Run1", resourceCulture);
			}
		}

		internal static Bitmap Send_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Send Document", resourceCulture);
			}
		}

		internal static Bitmap Send_Mail
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Send Mail", resourceCulture);
			}
		}

		internal static Bitmap Smiley
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Smiley", resourceCulture);
			}
		}

		internal static Bitmap Smiley_Blue
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Smiley Blue", resourceCulture);
			}
		}

		internal static Bitmap Smiley_Sad
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Smiley Sad", resourceCulture);
			}
		}

		internal static Bitmap Smiley_Sad_Blue
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Smiley Sad Blue", resourceCulture);
			}
		}

		internal static Bitmap Smiley_Star
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Smiley Star", resourceCulture);
			}
		}

		internal static Bitmap Smiley_Star_Pink
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Smiley Star Pink", resourceCulture);
			}
		}

		internal static Bitmap Smiley_Star_Sad
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Smiley Star Sad", resourceCulture);
			}
		}

		internal static Bitmap Spotlight_Blue_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Spotlight Blue Button", resourceCulture);
			}
		}

		internal static Bitmap Star
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Star", resourceCulture);
			}
		}

		internal static Bitmap Stop
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Stop", resourceCulture);
			}
		}

		internal static Bitmap Stop_All
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Stop All", resourceCulture);
			}
		}

		internal static Bitmap Stop_Green_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Stop Green Button", resourceCulture);
			}
		}

		internal static Bitmap Stop_Green_Button1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Stop Green Button1", resourceCulture);
			}
		}

		internal static Bitmap Stop_Red_Button
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Stop Red Button", resourceCulture);
			}
		}

		internal static Bitmap Terminal
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Terminal", resourceCulture);
			}
		}

		internal static Bitmap Transfer
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Transfer", resourceCulture);
			}
		}

		internal static Bitmap Transfer_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Transfer Document", resourceCulture);
			}
		}

		internal static Bitmap Trash_Empty
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Trash Empty", resourceCulture);
			}
		}

		internal static Bitmap Trash_Full
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Trash Full", resourceCulture);
			}
		}

		internal static Bitmap Universal_Binary
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Universal Binary", resourceCulture);
			}
		}

		internal static Bitmap Universal_Binary1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Universal Binary1", resourceCulture);
			}
		}

		internal static Bitmap Unread_Mail
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Unread Mail", resourceCulture);
			}
		}

		internal static Bitmap Unread_Mail_Alt
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Unread Mail Alt", resourceCulture);
			}
		}

		internal static Bitmap User
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("User", resourceCulture);
			}
		}

		internal static Bitmap Users
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Users", resourceCulture);
			}
		}

		internal static Bitmap Web_Browser
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Web Browser", resourceCulture);
			}
		}

		internal static Bitmap Web_Browser1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Web Browser1", resourceCulture);
			}
		}

		internal static Bitmap Write_Document
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Write Document", resourceCulture);
			}
		}

		internal static Bitmap Yellow_Ball
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("Yellow Ball", resourceCulture);
			}
		}

		internal Resources()
		{
		}
	}
}
