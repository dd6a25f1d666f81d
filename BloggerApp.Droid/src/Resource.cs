#pragma warning disable 1591

namespace BloggerApp.Droid
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		/// <summary>
		/// Runs before the first static field or method of Resource is used; reads of the const ids
		/// are compiled into the caller and do not trigger it.
		/// </summary>
		static Resource()
		{
			// Xamarin.Android runtime helper that ends up calling UpdateIdValues below, so
			// referenced libraries see this app's final resource ids.
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		/// <summary>
		/// Copies the ids of this app package into each referenced library's own Resource class.
		/// Library code reads its ids from its own class, so any library resource used at runtime
		/// has to be assigned here.
		/// </summary>
		public static void UpdateIdValues()
		{
			// Strings declared by the SQLite.Net Android platform library.
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.ApplicationName = global::BloggerApp.Droid.Resource.String.ApplicationName;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.Hello = global::BloggerApp.Droid.Resource.String.Hello;
			// Layout attributes MvvmCross binding reads from XML, such as the MvxBind attribute on
			// a view; the binding code looks them up through its own Resource class.
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxBind = global::BloggerApp.Droid.Resource.Attribute.MvxBind;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxDropDownItemTemplate = global::BloggerApp.Droid.Resource.Attribute.MvxDropDownItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxGroupItemTemplate = global::BloggerApp.Droid.Resource.Attribute.MvxGroupItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxItemTemplate = global::BloggerApp.Droid.Resource.Attribute.MvxItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxLang = global::BloggerApp.Droid.Resource.Attribute.MvxLang;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxSource = global::BloggerApp.Droid.Resource.Attribute.MvxSource;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxTemplate = global::BloggerApp.Droid.Resource.Attribute.MvxTemplate;
			// View tag ids under which MvvmCross stores binding data on a view.
			global::MvvmCross.Binding.Droid.Resource.Id.MvvmCrossTagId = global::BloggerApp.Droid.Resource.Id.MvvmCrossTagId;
			global::MvvmCross.Binding.Droid.Resource.Id.MvxBindingTagUnique = global::BloggerApp.Droid.Resource.Id.MvxBindingTagUnique;
			// Styleable arrays are copied by reference, so the library and the app share the same
			// int[] instance. The library's index constants must match the order of that array.
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding = global::BloggerApp.Droid.Resource.Styleable.MvxBinding;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding_MvxBind = global::BloggerApp.Droid.Resource.Styleable.MvxBinding_MvxBind;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding_MvxLang = global::BloggerApp.Droid.Resource.Styleable.MvxBinding_MvxLang;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxControl = global::BloggerApp.Droid.Resource.Styleable.MvxControl;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxControl_MvxTemplate = global::BloggerApp.Droid.Resource.Styleable.MvxControl_MvxTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxExpandableListView = global::BloggerApp.Droid.Resource.Styleable.MvxExpandableListView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate = global::BloggerApp.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxImageView = global::BloggerApp.Droid.Resource.Styleable.MvxImageView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxImageView_MvxSource = global::BloggerApp.Droid.Resource.Styleable.MvxImageView_MvxSource;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView = global::BloggerApp.Droid.Resource.Styleable.MvxListView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate = global::BloggerApp.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView_MvxItemTemplate = global::BloggerApp.Droid.Resource.Styleable.MvxListView_MvxItemTemplate;
			// Resources of the AuditApp.Android library, whose AndroidPlaystoreAudit FirstView
			// runs and Setup configures.
			global::AuditApp.Android.Resource.Id.intercept_suggestion_comment = global::BloggerApp.Droid.Resource.Id.intercept_suggestion_comment;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_done = global::BloggerApp.Droid.Resource.Id.intercept_suggestion_done;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_header = global::BloggerApp.Droid.Resource.Id.intercept_suggestion_header;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_id = global::BloggerApp.Droid.Resource.Id.intercept_suggestion_id;
			global::AuditApp.Android.Resource.Layout.intercept_suggestion_layout = global::BloggerApp.Droid.Resource.Layout.intercept_suggestion_layout;
			global::AuditApp.Android.Resource.String.library_name = global::BloggerApp.Droid.Resource.String.library_name;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_background = global::BloggerApp.Droid.Resource.Style.intercept_suggestion_background;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_commentstyle = global::BloggerApp.Droid.Resource.Style.intercept_suggestion_commentstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_donebuttonstyle = global::BloggerApp.Droid.Resource.Style.intercept_suggestion_donebuttonstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_headerstyle = global::BloggerApp.Droid.Resource.Style.intercept_suggestion_headerstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_idstyle = global::BloggerApp.Droid.Resource.Style.intercept_suggestion_idstyle;
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010009
			public const int MvxBind = 2130771977;
			
			// aapt resource value: 0x7f01000d
			public const int MvxDropDownItemTemplate = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int MvxGroupItemTemplate = 2130771982;
			
			// aapt resource value: 0x7f01000c
			public const int MvxItemTemplate = 2130771980;
			
			// aapt resource value: 0x7f01000a
			public const int MvxLang = 2130771978;
			
			// aapt resource value: 0x7f01000f
			public const int MvxSource = 2130771983;
			
			// aapt resource value: 0x7f01000b
			public const int MvxTemplate = 2130771979;
			
			// aapt resource value: 0x7f010006
			public const int adSize = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int adSizes = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int adUnitId = 2130771976;
			
			// aapt resource value: 0x7f010003
			public const int buttonSize = 2130771971;
			
			// aapt resource value: 0x7f010002
			public const int circleCrop = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int colorScheme = 2130771972;
			
			// aapt resource value: 0x7f010001
			public const int imageAspectRatio = 2130771969;
			
			// aapt resource value: 0x7f010000
			public const int imageAspectRatioAdjust = 2130771968;
			
			// aapt resource value: 0x7f010005
			public const int scopeUris = 2130771973;
			
			/// <summary>
			/// Ids follow the 0xPPTTEEEE form: 0x7f is the app package, the next byte is the
			/// resource type (01 for attr here), and the last four hex digits are the entry.
			/// Example: 0x7f010009 = 2130771977 is MvxBind.
			/// </summary>
			static Attribute()
			{
				// Each nested class needs its own trigger, because using a nested class's static
				// members does not run the outer Resource static constructor.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			// aapt resource value: 0x7f060008
			public const int common_google_signin_btn_text_dark = 2131099656;
			
			// aapt resource value: 0x7f060000
			public const int common_google_signin_btn_text_dark_default = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int common_google_signin_btn_text_dark_disabled = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int common_google_signin_btn_text_dark_focused = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int common_google_signin_btn_text_dark_pressed = 2131099651;
			
			// aapt resource value: 0x7f060009
			public const int common_google_signin_btn_text_light = 2131099657;
			
			// aapt resource value: 0x7f060004
			public const int common_google_signin_btn_text_light_default = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int common_google_signin_btn_text_light_disabled = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int common_google_signin_btn_text_light_focused = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int common_google_signin_btn_text_light_pressed = 2131099655;
			
			/// <summary>
			/// Same id form with type byte 06; 0x7f060000 = 2131099648 is the first color entry.
			/// </summary>
			static Color()
			{
				// Same trigger as in Attribute; whichever class is touched first does the copy.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			// aapt resource value: 0x7f020000
			public const int common_full_open_on_phone = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int common_google_signin_btn_icon_dark = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int common_google_signin_btn_icon_dark_disabled = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int common_google_signin_btn_icon_dark_focused = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int common_google_signin_btn_icon_dark_normal = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int common_google_signin_btn_icon_dark_pressed = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int common_google_signin_btn_icon_light = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int common_google_signin_btn_icon_light_disabled = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int common_google_signin_btn_icon_light_focused = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int common_google_signin_btn_icon_light_normal = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int common_google_signin_btn_icon_light_pressed = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int common_google_signin_btn_text_dark = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_google_signin_btn_text_dark_disabled = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_google_signin_btn_text_dark_focused = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_google_signin_btn_text_dark_normal = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_google_signin_btn_text_dark_pressed = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_google_signin_btn_text_light = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_google_signin_btn_text_light_disabled = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_google_signin_btn_text_light_focused = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_google_signin_btn_text_light_normal = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_google_signin_btn_text_light_pressed = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int refresh = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int splash = 2130837526;
			
			/// <summary>
			/// Drawable entries use type byte 02. Example: 0x7f020015 = 2130837525 is refresh.
			/// </summary>
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f090000
			public const int MvvmCrossTagId = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int MvxBindingTagUnique = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int adjust_height = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int adjust_width = 2131296259;
			
			// aapt resource value: 0x7f090008
			public const int auto = 2131296264;
			
			// aapt resource value: 0x7f09000f
			public const int btninfo = 2131296271;
			
			// aapt resource value: 0x7f090009
			public const int dark = 2131296265;
			
			// aapt resource value: 0x7f09000c
			public const int detailaddscreenlayout = 2131296268;
			
			// aapt resource value: 0x7f090010
			public const int homescreenlayoutbanner = 2131296272;
			
			// aapt resource value: 0x7f090005
			public const int icon_only = 2131296261;
			
			// aapt resource value: 0x7f090013
			public const int intercept_suggestion_comment = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int intercept_suggestion_done = 2131296276;
			
			// aapt resource value: 0x7f090011
			public const int intercept_suggestion_header = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int intercept_suggestion_id = 2131296274;
			
			// aapt resource value: 0x7f09000a
			public const int light = 2131296266;
			
			// aapt resource value: 0x7f09000d
			public const int linearLayout1 = 2131296269;
			
			// aapt resource value: 0x7f090015
			public const int myButton = 2131296277;
			
			// aapt resource value: 0x7f090004
			public const int none = 2131296260;
			
			// aapt resource value: 0x7f090006
			public const int standard = 2131296262;
			
			// aapt resource value: 0x7f09000e
			public const int textView1 = 2131296270;
			
			// aapt resource value: 0x7f09000b
			public const int textViewDetails = 2131296267;
			
			// aapt resource value: 0x7f090016
			public const int videodetaillayoutbanner = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int webView1 = 2131296279;
			
			// aapt resource value: 0x7f090007
			public const int wide = 2131296263;
			
			/// <summary>
			/// View ids used with FindViewById, for example btninfo and homescreenlayoutbanner in
			/// FirstView. Their type byte is 09, so 0x7f090010 = 2131296272.
			/// </summary>
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Id()
			{
			}
		}
		
		public partial class Integer
		{
			// aapt resource value: 0x7f080000
			public const int google_play_services_version = 2131230720;
			
			/// <summary>
			/// Single integer entry; type byte 08.
			/// </summary>
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Integer()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f040000
			public const int DetailLayout = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int FirstView = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int intercept_suggestion_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int Main = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int menuitemlayout = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int SplashScreen = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int VideoDetailLayout = 2130968582;
			
			/// <summary>
			/// Layout ids passed to SetContentView and to the splash screen base constructor; type
			/// byte 04.
			/// </summary>
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Layout()
			{
			}
		}
		
		public partial class Mipmap
		{
			
			// aapt resource value: 0x7f030000
			public const int Icon = 2130903040;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Mipmap()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f05001d
			public const int ApplicationName = 2131034141;
			
			// aapt resource value: 0x7f05001c
			public const int Hello = 2131034140;
			
			// aapt resource value: 0x7f050000
			public const int accept = 2131034112;
			
			// aapt resource value: 0x7f05001e
			public const int app_name = 2131034142;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_play_services_enable_button = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_play_services_enable_text = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_play_services_enable_title = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_play_services_install_button = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int common_google_play_services_install_text = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int common_google_play_services_install_title = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int common_google_play_services_notification_ticker = 2131034128;
			
			// aapt resource value: 0x7f05001a
			public const int common_google_play_services_unknown_issue = 2131034138;
			
			// aapt resource value: 0x7f050011
			public const int common_google_play_services_unsupported_text = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int common_google_play_services_update_button = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int common_google_play_services_update_text = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int common_google_play_services_update_title = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int common_google_play_services_updating_text = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int common_google_play_services_wear_update_text = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int common_open_on_phone = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int common_signin_button_text = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int common_signin_button_text_long = 2131034137;
			
			// aapt resource value: 0x7f050001
			public const int create_calendar_message = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int create_calendar_title = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int debug_menu_ad_information = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int debug_menu_creative_preview = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int debug_menu_title = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int debug_menu_troubleshooting = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int decline = 2131034119;
			
			// aapt resource value: 0x7f05001b
			public const int library_name = 2131034139;
			
			// aapt resource value: 0x7f05001f
			public const int pack_name = 2131034143;
			
			// aapt resource value: 0x7f050008
			public const int store_picture_message = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int store_picture_title = 2131034121;
			
			/// <summary>
			/// String ids; type byte 05. ApplicationName and Hello are also copied into the
			/// SQLite.Net library by UpdateIdValues.
			/// </summary>
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f070000
			public const int Theme_IAPTheme = 2131165184;
			
			// aapt resource value: 0x7f070006
			public const int Theme_Splash = 2131165190;
			
			// aapt resource value: 0x7f070005
			public const int intercept_suggestion_background = 2131165189;
			
			// aapt resource value: 0x7f070002
			public const int intercept_suggestion_commentstyle = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int intercept_suggestion_donebuttonstyle = 2131165187;
			
			// aapt resource value: 0x7f070001
			public const int intercept_suggestion_headerstyle = 2131165185;
			
			// aapt resource value: 0x7f070004
			public const int intercept_suggestion_idstyle = 2131165188;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Style()
			{
			}
		}

		public partial class Styleable
		{
			
			/// <summary>
			/// Attribute ids in ascending order: adSize 2130771974, adSizes 2130771975, adUnitId
			/// 2130771976. The AdsAttrs_ constants are positions in this array, so
			/// AdsAttrs_adUnitId = 2 selects the third value from the TypedArray obtained with it.
			/// </summary>
			public static int[] AdsAttrs = new int[] {
					2130771974,
					2130771975,
					2130771976};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			/// <summary>
			/// Order follows the id values, not the names. imageAspectRatioAdjust (2130771968) is
			/// index 0 and circleCrop (2130771970) is index 2.
			/// </summary>
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			/// <summary>
			/// MvxBind (2130771977) is at 0 and MvxLang (2130771978) is at 1. This array is copied
			/// into the MvvmCross binding library, which reads it with its own index constants.
			/// </summary>
			public static int[] MvxBinding = new int[] {
					2130771977,
					2130771978};
			
			// aapt resource value: 0
			public const int MvxBinding_MvxBind = 0;
			
			// aapt resource value: 1
			public const int MvxBinding_MvxLang = 1;
			
			/// <summary>
			/// One element, so MvxControl_MvxTemplate is 0.
			/// </summary>
			public static int[] MvxControl = new int[] {
					2130771979};
			
			// aapt resource value: 0
			public const int MvxControl_MvxTemplate = 0;
			
			/// <summary>
			/// One element, so the group item template index is 0.
			/// </summary>
			public static int[] MvxExpandableListView = new int[] {
					2130771982};
			
			// aapt resource value: 0
			public const int MvxExpandableListView_MvxGroupItemTemplate = 0;
			
			/// <summary>
			/// One element, so MvxImageView_MvxSource is 0.
			/// </summary>
			public static int[] MvxImageView = new int[] {
					2130771983};
			
			// aapt resource value: 0
			public const int MvxImageView_MvxSource = 0;
			
			/// <summary>
			/// MvxItemTemplate (2130771980) comes before MvxDropDownItemTemplate (2130771981). That
			/// is why the drop-down index is 1 even though its constant is listed first.
			/// </summary>
			public static int[] MvxListView = new int[] {
					2130771980,
					2130771981};
			
			// aapt resource value: 1
			public const int MvxListView_MvxDropDownItemTemplate = 1;
			
			// aapt resource value: 0
			public const int MvxListView_MvxItemTemplate = 0;
			
			/// <summary>
			/// Ids 2130771971, 2130771972 and 2130771973 map to buttonSize 0, colorScheme 1 and
			/// scopeUris 2.
			/// </summary>
			public static int[] SignInButton = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			/// <summary>
			/// Unlike the const ids, these arrays are static fields. Reading one runs this
			/// constructor and with it the id copy.
			/// </summary>
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Holds ids only; it is never instantiated.
			/// </summary>
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
