#pragma warning disable 1591

namespace Prilavex.Android {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		public Resource()
		{
		}
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			Prilavex.Model.Android.Resource.Drawable.monoandroidsplash = 2130837713;
			Prilavex.Model.Android.Resource.Layout.monoandroidsplash = 2130903084;
			Prilavex.Model.Android.Resource.Style.Mono_Android_Theme_Splash = 2131427459;
		}
		
		public class Animator {
			
			// aapt resource value: 0x7f040000
			public const int hide_animation = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int show_animation = 2130968577;

            static Animator()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Animator()
            {
            }
		}
		
		public class Animation {
			
			public const int hide_stopbuttons = 2131492864;
			
			public const int show_stopbuttons = 2131492865;
			
		}
		
		public class Attribute {
			
			public const int FontName = 2130772097;
			
			public const int GradentID = 2130772099;
			
			public const int GradentIDPressed = 2130772100;
			
			public const int GradentIDSelected = 2130772101;
			
			public const int actionBarDivider = 2130772014;
			
			public const int actionBarItemBackground = 2130772015;
			
			public const int actionBarSize = 2130772013;
			
			public const int actionBarSplitStyle = 2130772011;
			
			public const int actionBarStyle = 2130772010;
			
			public const int actionBarTabBarStyle = 2130772007;
			
			public const int actionBarTabStyle = 2130772006;
			
			public const int actionBarTabTextStyle = 2130772008;
			
			public const int actionBarWidgetTheme = 2130772012;
			
			public const int actionButtonStyle = 2130772058;
			
			public const int actionDropDownStyle = 2130772057;
			
			public const int actionMenuTextAppearance = 2130772016;
			
			public const int actionMenuTextColor = 2130772017;
			
			public const int actionModeBackground = 2130772020;
			
			public const int actionModeCloseButtonStyle = 2130772019;
			
			public const int actionModeCloseDrawable = 2130772022;
			
			public const int actionModePopupWindowStyle = 2130772024;
			
			public const int actionModeShareDrawable = 2130772023;
			
			public const int actionModeSplitBackground = 2130772021;
			
			public const int actionModeStyle = 2130772018;
			
			public const int actionOverflowButtonStyle = 2130772009;
			
			public const int actionSpinnerItemStyle = 2130772063;
			
			public const int activatedBackgroundIndicator = 2130772071;
			
			public const int activityChooserViewStyle = 2130772070;
			
			public const int background = 2130772002;
			
			public const int backgroundSplit = 2130772003;
			
			public const int backgroundStacked = 2130772078;
			
			public const int buttonStyleSmall = 2130772025;
			
			public const int cameraBearing = 2130771969;
			
			public const int cameraTargetLat = 2130771970;
			
			public const int cameraTargetLng = 2130771971;
			
			public const int cameraTilt = 2130771972;
			
			public const int cameraZoom = 2130771973;
			
			public const int @checked = 2130772098;
			
			public const int click_remove_id = 2130771998;
			
			public const int collapsed_height = 2130771982;
			
			public const int customNavigationLayout = 2130772079;
			
			public const int displayOptions = 2130772073;
			
			public const int divider = 2130772005;
			
			public const int dividerVertical = 2130772056;
			
			public const int drag_enabled = 2130771992;
			
			public const int drag_handle_id = 2130771996;
			
			public const int drag_scroll_start = 2130771983;
			
			public const int drag_start_mode = 2130771995;
			
			public const int dropDownListViewStyle = 2130772060;
			
			public const int drop_animation_duration = 2130771991;
			
			public const int dropdownListPreferredItemHeight = 2130772062;
			
			public const int expandActivityOverflowButtonDrawable = 2130772094;
			
			public const int fling_handle_id = 2130771997;
			
			public const int float_alpha = 2130771988;
			
			public const int float_background_color = 2130771985;
			
			public const int headerBackground = 2130772088;
			
			public const int height = 2130772004;
			
			public const int homeAsUpIndicator = 2130772059;
			
			public const int homeLayout = 2130772080;
			
			public const int horizontalDivider = 2130772086;
			
			public const int icon = 2130772076;
			
			public const int iconifiedByDefault = 2130772095;
			
			public const int indeterminateProgressStyle = 2130772082;
			
			public const int initialActivityCount = 2130772093;
			
			public const int isArrow = 2130772107;
			
			public const int itemBackground = 2130772089;
			
			public const int itemIconDisabledAlpha = 2130772091;
			
			public const int itemPadding = 2130772084;
			
			public const int itemTextAppearance = 2130772085;
			
			public const int listPopupWindowStyle = 2130772069;
			
			public const int listPreferredItemHeightSmall = 2130772050;
			
			public const int listPreferredItemPaddingLeft = 2130772051;
			
			public const int listPreferredItemPaddingRight = 2130772052;
			
			public const int logo = 2130772077;
			
			public const int mapType = 2130771968;
			
			public const int max_drag_scroll_speed = 2130771984;
			
			public const int navigationMode = 2130772072;
			
			public const int popupMenuStyle = 2130772061;
			
			public const int preserveIconSpacing = 2130772092;
			
			public const int progressBarPadding = 2130772083;
			
			public const int progressBarStyle = 2130772081;
			
			public const int queryHint = 2130772096;
			
			public const int radi = 2130772106;
			
			public const int radiBottomLeft = 2130772104;
			
			public const int radiBottomRight = 2130772105;
			
			public const int radiTopLeft = 2130772102;
			
			public const int radiTopRight = 2130772103;
			
			public const int remove_animation_duration = 2130771990;
			
			public const int remove_enabled = 2130771994;
			
			public const int remove_mode = 2130771986;
			
			public const int searchAutoCompleteTextView = 2130772036;
			
			public const int searchDropdownBackground = 2130772037;
			
			public const int searchResultListItemHeight = 2130772047;
			
			public const int searchViewCloseIcon = 2130772038;
			
			public const int searchViewEditQuery = 2130772042;
			
			public const int searchViewEditQueryBackground = 2130772043;
			
			public const int searchViewGoIcon = 2130772039;
			
			public const int searchViewSearchIcon = 2130772040;
			
			public const int searchViewTextField = 2130772044;
			
			public const int searchViewTextFieldRight = 2130772045;
			
			public const int searchViewVoiceIcon = 2130772041;
			
			public const int selectableItemBackground = 2130772026;
			
			public const int slide_shuffle_speed = 2130771989;
			
			public const int sort_enabled = 2130771993;
			
			public const int spinnerDropDownItemStyle = 2130772035;
			
			public const int spinnerItemStyle = 2130772034;
			
			public const int stroke = 2130772108;
			
			public const int strokeColor = 2130772109;
			
			public const int subtitle = 2130772075;
			
			public const int subtitleTextStyle = 2130772001;
			
			public const int textAppearanceLargePopupMenu = 2130772028;
			
			public const int textAppearanceListItemSmall = 2130772053;
			
			public const int textAppearanceSearchResultSubtitle = 2130772049;
			
			public const int textAppearanceSearchResultTitle = 2130772048;
			
			public const int textAppearanceSmall = 2130772030;
			
			public const int textAppearanceSmallPopupMenu = 2130772029;
			
			public const int textColorPrimary = 2130772031;
			
			public const int textColorPrimaryDisableOnly = 2130772032;
			
			public const int textColorPrimaryInverse = 2130772033;
			
			public const int textColorSearchUrl = 2130772046;
			
			public const int title = 2130772074;
			
			public const int titleTextStyle = 2130772000;
			
			public const int track_drag_sort = 2130771987;
			
			public const int uiCompass = 2130771974;
			
			public const int uiRotateGestures = 2130771975;
			
			public const int uiScrollGestures = 2130771976;
			
			public const int uiTiltGestures = 2130771977;
			
			public const int uiZoomControls = 2130771978;
			
			public const int uiZoomGestures = 2130771979;
			
			public const int useViewLifecycle = 2130771980;
			
			public const int use_default_controller = 2130771999;
			
			public const int verticalDivider = 2130772087;
			
			public const int windowActionBar = 2130772065;
			
			public const int windowActionBarOverlay = 2130772066;
			
			public const int windowActionModeOverlay = 2130772067;
			
			public const int windowAnimationStyle = 2130772090;
			
			public const int windowContentOverlay = 2130772027;
			
			public const int windowMinWidthMajor = 2130772054;
			
			public const int windowMinWidthMinor = 2130772055;
			
			public const int windowNoTitle = 2130772064;
			
			public const int windowSplitActionBar = 2130772068;
			
			public const int zOrderOnTop = 2130771981;

            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Attribute()
            {
            }
		}
		
		public class Boolean {
			
			public const int abs__action_bar_embed_tabs = 2131230720;
			
			public const int abs__action_bar_expanded_action_views_exclusive = 2131230722;
			
			public const int abs__config_actionMenuItemAllCaps = 2131230724;
			
			public const int abs__config_allowActionMenuItemTextWithIcon = 2131230725;
			
			public const int abs__config_showMenuShortcutsWhenKeyboardPresent = 2131230723;
			
			public const int abs__split_action_bar_is_narrow = 2131230721;

            static Boolean()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Boolean()
            {
            }
		}
		
		public class Color {
			
			public const int GrayColor = 2131034132;
			
			public const int TopTitleColor = 2131034131;
			
			public const int abs__background_holo_dark = 2131034122;
			
			public const int abs__background_holo_light = 2131034123;
			
			public const int abs__bright_foreground_disabled_holo_dark = 2131034126;
			
			public const int abs__bright_foreground_disabled_holo_light = 2131034127;
			
			public const int abs__bright_foreground_holo_dark = 2131034124;
			
			public const int abs__bright_foreground_holo_light = 2131034125;
			
			public const int abs__bright_foreground_inverse_holo_dark = 2131034128;
			
			public const int abs__bright_foreground_inverse_holo_light = 2131034129;
			
			public const int abs__holo_blue_light = 2131034130;
			
			public const int abs__primary_text_disable_only_holo_dark = 2131034151;
			
			public const int abs__primary_text_disable_only_holo_light = 2131034152;
			
			public const int abs__primary_text_holo_dark = 2131034153;
			
			public const int abs__primary_text_holo_light = 2131034154;
			
			public const int blue = 2131034150;
			
			public const int borderbutton = 2131034133;
			
			public const int brown = 2131034135;
			
			public const int brown_click = 2131034136;
			
			public const int common_action_bar_splitter = 2131034121;
			
			public const int common_signin_btn_dark_text_default = 2131034112;
			
			public const int common_signin_btn_dark_text_disabled = 2131034114;
			
			public const int common_signin_btn_dark_text_focused = 2131034115;
			
			public const int common_signin_btn_dark_text_pressed = 2131034113;
			
			public const int common_signin_btn_default_background = 2131034120;
			
			public const int common_signin_btn_light_text_default = 2131034116;
			
			public const int common_signin_btn_light_text_disabled = 2131034118;
			
			public const int common_signin_btn_light_text_focused = 2131034119;
			
			public const int common_signin_btn_light_text_pressed = 2131034117;
			
			public const int common_signin_btn_text_dark = 2131034155;
			
			public const int common_signin_btn_text_light = 2131034156;
			
			public const int darkgray = 2131034149;
			
			public const int dialogbg = 2131034134;
			
			public const int gray = 2131034139;
			
			public const int green = 2131034140;
			
			public const int green_click = 2131034141;
			
			public const int lightblue = 2131034145;
			
			public const int lightblue_click = 2131034146;
			
			public const int orange = 2131034137;
			
			public const int orange_click = 2131034138;
			
			public const int purple = 2131034142;
			
			public const int purple_click = 2131034143;
			
			public const int red = 2131034147;
			
			public const int red_click = 2131034148;
			
			public const int yellowgreen = 2131034144;

            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Color()
            {
            }
		}
		
		public class Dimension {
			
			public const int BigSpace = 2131296284;
			
			public const int Font16 = 2131296276;
			
			public const int ListItemFontSize = 2131296281;
			
			public const int ListItemTitleFontSize = 2131296280;
			
			public const int NormalFontSize = 2131296275;
			
			public const int NormalSpace = 2131296283;
			
			public const int PopupPadding = 2131296285;
			
			public const int SmallSpace = 2131296282;
			
			public const int SmallText = 2131296279;
			
			public const int SubTitleFontSize = 2131296277;
			
			public const int TitleFontSize = 2131296278;
			
			public const int TopBarHeight = 2131296290;
			
			public const int TopButtonFontSize = 2131296273;
			
			public const int abs__action_bar_default_height = 2131296257;
			
			public const int abs__action_bar_icon_vertical_padding = 2131296258;
			
			public const int abs__action_bar_subtitle_bottom_margin = 2131296262;
			
			public const int abs__action_bar_subtitle_text_size = 2131296260;
			
			public const int abs__action_bar_subtitle_top_margin = 2131296261;
			
			public const int abs__action_bar_title_text_size = 2131296259;
			
			public const int abs__action_button_min_width = 2131296263;
			
			public const int abs__alert_dialog_title_height = 2131296264;
			
			public const int abs__config_prefDialogWidth = 2131296256;
			
			public const int abs__dialog_min_width_major = 2131296265;
			
			public const int abs__dialog_min_width_minor = 2131296266;
			
			public const int abs__dropdownitem_icon_width = 2131296269;
			
			public const int abs__dropdownitem_text_padding_left = 2131296267;
			
			public const int abs__dropdownitem_text_padding_right = 2131296268;
			
			public const int abs__search_view_preferred_width = 2131296271;
			
			public const int abs__search_view_text_min_width = 2131296270;
			
			public const int action_button_min_width = 2131296272;
			
			public const int button_height = 2131296291;
			
			public const int button_marginHorizontal = 2131296286;
			
			public const int button_marginVertical = 2131296287;
			
			public const int button_padding_arrow = 2131296292;
			
			public const int button_stroke = 2131296293;
			
			public const int dialog_size = 2131296299;
			
			public const int item_height = 2131296288;
			
			public const int layout_padding = 2131296289;
			
			public const int text_10 = 2131296294;
			
			public const int text_12 = 2131296295;
			
			public const int text_13 = 2131296274;
			
			public const int text_14 = 2131296296;
			
			public const int text_16 = 2131296297;
			
			public const int text_24 = 2131296298;

            static Dimension()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Dimension()
            {
            }
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abs__ab_bottom_solid_dark_holo = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abs__ab_bottom_solid_inverse_holo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abs__ab_bottom_solid_light_holo = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abs__ab_bottom_transparent_dark_holo = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abs__ab_bottom_transparent_light_holo = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abs__ab_share_pack_holo_dark = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abs__ab_share_pack_holo_light = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abs__ab_solid_dark_holo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abs__ab_solid_light_holo = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abs__ab_solid_shadow_holo = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abs__ab_stacked_solid_dark_holo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abs__ab_stacked_solid_light_holo = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abs__ab_stacked_transparent_dark_holo = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abs__ab_stacked_transparent_light_holo = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abs__ab_transparent_dark_holo = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abs__ab_transparent_light_holo = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abs__activated_background_holo_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abs__activated_background_holo_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abs__btn_cab_done_default_holo_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abs__btn_cab_done_default_holo_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abs__btn_cab_done_focused_holo_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abs__btn_cab_done_focused_holo_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abs__btn_cab_done_holo_dark = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abs__btn_cab_done_holo_light = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abs__btn_cab_done_pressed_holo_dark = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abs__btn_cab_done_pressed_holo_light = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abs__cab_background_bottom_holo_dark = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abs__cab_background_bottom_holo_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abs__cab_background_top_holo_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abs__cab_background_top_holo_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abs__dialog_full_holo_dark = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abs__dialog_full_holo_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abs__ic_ab_back_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abs__ic_ab_back_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abs__ic_cab_done_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abs__ic_cab_done_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abs__ic_clear = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abs__ic_clear_disabled = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abs__ic_clear_holo_light = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abs__ic_clear_normal = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abs__ic_clear_search_api_disabled_holo_light = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abs__ic_clear_search_api_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abs__ic_go = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abs__ic_go_search_api_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abs__ic_menu_moreoverflow_holo_dark = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abs__ic_menu_moreoverflow_holo_light = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abs__ic_menu_moreoverflow_normal_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abs__ic_menu_moreoverflow_normal_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abs__ic_menu_share_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abs__ic_menu_share_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abs__ic_search = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abs__ic_search_api_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abs__ic_voice_search = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abs__ic_voice_search_api_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abs__item_background_holo_dark = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abs__item_background_holo_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abs__list_activated_holo = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abs__list_divider_holo_dark = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abs__list_divider_holo_light = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abs__list_focused_holo = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abs__list_longpressed_holo = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abs__list_pressed_holo_dark = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abs__list_pressed_holo_light = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abs__list_selector_background_transition_holo_dark = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abs__list_selector_background_transition_holo_light = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abs__list_selector_disabled_holo_dark = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abs__list_selector_disabled_holo_light = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abs__list_selector_holo_dark = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abs__list_selector_holo_light = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abs__menu_dropdown_panel_holo_dark = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abs__menu_dropdown_panel_holo_light = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abs__progress_bg_holo_dark = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abs__progress_bg_holo_light = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abs__progress_horizontal_holo_dark = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abs__progress_horizontal_holo_light = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abs__progress_medium_holo = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abs__progress_primary_holo_dark = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abs__progress_primary_holo_light = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abs__progress_secondary_holo_dark = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abs__progress_secondary_holo_light = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abs__search_dropdown_dark = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abs__search_dropdown_light = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abs__spinner_48_inner_holo = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abs__spinner_48_outer_holo = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int abs__spinner_ab_default_holo_dark = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int abs__spinner_ab_default_holo_light = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int abs__spinner_ab_disabled_holo_dark = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int abs__spinner_ab_disabled_holo_light = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int abs__spinner_ab_focused_holo_dark = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int abs__spinner_ab_focused_holo_light = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int abs__spinner_ab_holo_dark = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int abs__spinner_ab_holo_light = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int abs__spinner_ab_pressed_holo_dark = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int abs__spinner_ab_pressed_holo_light = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int abs__tab_indicator_ab_holo = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int abs__tab_selected_focused_holo = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int abs__tab_selected_holo = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int abs__tab_selected_pressed_holo = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int abs__tab_unselected_pressed_holo = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int abs__textfield_search_default_holo_dark = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int abs__textfield_search_default_holo_light = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int abs__textfield_search_right_default_holo_dark = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int abs__textfield_search_right_default_holo_light = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int abs__textfield_search_right_selected_holo_dark = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int abs__textfield_search_right_selected_holo_light = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int abs__textfield_search_selected_holo_dark = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int abs__textfield_search_selected_holo_light = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int abs__textfield_searchview_holo_dark = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int abs__textfield_searchview_holo_light = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int abs__textfield_searchview_right_holo_dark = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int abs__textfield_searchview_right_holo_light = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int action = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int alpha = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int app_search_icon = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int app_settings_icon = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int arrow = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int background = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int bg_highlight = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int bg_soundbar = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int bg_splash = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int bgshadow = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int button_blue = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int button_brown = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int button_brown_click = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int button_brown_selector = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int button_brownwhite_selector = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int button_darkgray = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int button_darkgray_selector = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int button_gray = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int button_gray_selector = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int button_green = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int button_green_click = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int button_green_selector = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int button_lightblue = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int button_lightblue_click = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int button_lightblue_selector = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int button_orange = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int button_orange_click = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int button_orange_selector = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int button_purple = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int button_purple_click = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int button_purple_selector = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int button_red = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int button_red_click = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int button_red_selector = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int button_text = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int button_yellowgreen = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int buttonswitch_brown_selector = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int cellbackground = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int close = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int common_signin_btn_icon_dark = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int common_signin_btn_icon_disabled_dark = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int common_signin_btn_icon_disabled_focus_light = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int common_signin_btn_icon_disabled_light = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int common_signin_btn_icon_focus_dark = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int common_signin_btn_icon_focus_light = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int common_signin_btn_icon_light = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int common_signin_btn_icon_normal_dark = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int common_signin_btn_icon_normal_light = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int common_signin_btn_icon_pressed_dark = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int common_signin_btn_icon_pressed_light = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int common_signin_btn_text_dark = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int common_signin_btn_text_disabled_dark = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int common_signin_btn_text_disabled_focus_dark = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int common_signin_btn_text_disabled_focus_light = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int common_signin_btn_text_disabled_light = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int common_signin_btn_text_focus_dark = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int common_signin_btn_text_focus_light = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int common_signin_btn_text_light = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int common_signin_btn_text_normal_dark = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int common_signin_btn_text_normal_light = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int common_signin_btn_text_pressed_dark = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int common_signin_btn_text_pressed_light = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int crosshair = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int current_location = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int delete_control = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int dot = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int dot_active = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int dotselector = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int drag_handle = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int facebook_icon = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int favorite_off_star = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int favorite_on_star = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int favorites = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int grass_background = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int history = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int home = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int icon = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int icon_bike_cafe = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int icon_bike_rent = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int icon_bike_repair = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int icon_cycling_experience = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int icon_ferry = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int icon_horeca = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int icon_junction = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int icon_junction_disable = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int icon_junction_end = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int icon_sight = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int icon_vvv = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int large_route_sign = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int large_sign_green = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int large_sign_orange = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int large_sign_red = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int m1 = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int m2 = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int m3 = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int m4 = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int m5 = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int monoandroidsplash = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int navigation_collapse = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int next = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int POI_Arrow = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int poi_bubble = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int POI_image = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int regions_map = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int regions_map_areas = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int roundbutton = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int route_text = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int selector_slistitem = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int selector_switchtext = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int selector_text = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int selector_textLight = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int settings = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int shadowline = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int shadowline2 = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int shape_tabactive = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int shape_tabinactive = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int shop = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int small_route = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int small_route_sign = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int small_sign_green = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int small_sign_orange = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int small_sign_red = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int sound_pause_button = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int sound_play_button = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int start_image1 = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int start_image2 = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int start_image3 = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int start_image4 = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int start_image5 = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int start_image6 = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int stop_route_slider_bg = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int tab_background = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int tab_text = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int white_arrow = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int white_dash = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int whitebutton = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int lorsavex_logo = 2130837752;
			public const int cluster_over = 2130837753;
			
			public const int empty_item = 2130837754;
			
			public const int ic_launcher = 2130837755;
			
			public const int img_square_grey = 2130837756;
			
			public const int pager = 2130837757;
			
			public const int poi_1 = 2130837758;
			
			public const int poi_2 = 2130837759;
			
			public const int poi_3 = 2130837760;
			
			public const int poi_4 = 2130837761;
			
			public const int poi_5 = 2130837762;
			
			public const int poi_6 = 2130837763;
			
			public const int poi_7 = 2130837764;
			
			public const int poi_8 = 2130837765;
			
			public const int points_frontal = 2130837766;
			
			public const int points_frontal_disable = 2130837767;
			
			public const int route = 2130837768;
			
			static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Drawable()
            {
            }
		}
		
		public class Id {
			
			public const int Address = 2131099737;
			
			public const int All = 2131099815;
			
			public const int Apply = 2131099801;
			
			public const int BuyButton = 2131099776;
			
			public const int ConfirmButton = 2131099813;
			
			public const int Container = 2131099713;
			
			public const int Cross = 2131099761;
			
			public const int Description = 2131099724;
			
			public const int DescriptionContent = 2131099789;
			
			public const int Distance = 2131099785;
			
			public const int DistanceLayout = 2131099797;
			
			public const int DownloadedButton = 2131099778;
			
			public const int DownloadingButton = 2131099777;
			
			public const int Edit = 2131099710;
			
			public const int Email = 2131099805;
			
			public const int FallowOnFacebook = 2131099793;
			
			public const int FallowOnTwitter = 2131099792;
			
			public const int FirstName = 2131099803;
			
			public const int FollowOnFacebook = 2131099768;
			
			public const int FollowOnTwitter = 2131099767;
			
			public const int GratisButton = 2131099775;
			
			public const int HomeImage = 2131099826;
			
			public const int Icon = 2131099732;
			
			public const int InfoContent = 2131099781;
			
			public const int LastName = 2131099804;
			
			public const int LengthSortButton = 2131099818;
			
			public const int Link = 2131099806;
			
			public const int Login = 2131099808;
			
			public const int LogoutButton = 2131099807;
			
			public const int MapContent = 2131099794;
			
			public const int MoreInfo = 2131099790;
			
			public const int Name = 2131099723;
			
			public const int Newsletter = 2131099812;
			
			public const int Next = 2131099722;
			
			public const int NextName = 2131099800;
			
			public const int Offer = 2131099733;
			
			public const int Option = 2131099822;
			
			public const int OverTitle = 2131099734;
			
			public const int Pager = 2131099719;
			
			public const int Password = 2131099809;
			
			public const int PointsList = 2131099802;
			
			public const int Popup = 2131099750;
			
			public const int Price = 2131099787;
			
			public const int PriceContainer = 2131099786;
			
			public const int PriceSortButton = 2131099819;
			
			public const int ProgressBar = 2131099827;
			
			public const int Region = 2131099784;
			
			public const int RemoveImage = 2131099823;
			
			public const int RestoreRoute = 2131099814;
			
			public const int RouteDownloadProgress = 2131099730;
			
			public const int RouteStatContainer = 2131099760;
			
			public const int Routeitem = 2131099821;
			
			public const int ShowSoundControllerButton = 2131099747;
			
			public const int Start = 2131099726;
			
			public const int Stop = 2131099749;
			
			public const int Switch_Map = 2131099780;
			
			public const int Switch_info = 2131099779;
			
			public const int Telephone = 2131099735;
			
			public const int Timestamp = 2131099825;
			
			public const int Title = 2131099727;
			
			public const int Title2 = 2131099774;
			
			public const int Website = 2131099736;
			
			public const int abs__action_bar = 2131099693;
			
			public const int abs__action_bar_container = 2131099692;
			
			public const int abs__action_bar_subtitle = 2131099676;
			
			public const int abs__action_bar_title = 2131099675;
			
			public const int abs__action_context_bar = 2131099694;
			
			public const int abs__action_menu_divider = 2131099669;
			
			public const int abs__action_menu_presenter = 2131099670;
			
			public const int abs__action_mode_bar = 2131099697;
			
			public const int abs__action_mode_bar_stub = 2131099696;
			
			public const int abs__action_mode_close_button = 2131099679;
			
			public const int abs__activity_chooser_view_content = 2131099680;
			
			public const int abs__checkbox = 2131099689;
			
			public const int abs__content = 2131099688;
			
			public const int abs__default_activity_button = 2131099683;
			
			public const int abs__expand_activities_button = 2131099681;
			
			public const int abs__home = 2131099667;
			
			public const int abs__icon = 2131099685;
			
			public const int abs__image = 2131099682;
			
			public const int abs__imageButton = 2131099677;
			
			public const int abs__list_item = 2131099684;
			
			public const int abs__progress_circular = 2131099671;
			
			public const int abs__progress_horizontal = 2131099672;
			
			public const int abs__radio = 2131099691;
			
			public const int abs__search_badge = 2131099700;
			
			public const int abs__search_bar = 2131099699;
			
			public const int abs__search_button = 2131099701;
			
			public const int abs__search_close_btn = 2131099706;
			
			public const int abs__search_edit_frame = 2131099702;
			
			public const int abs__search_go_btn = 2131099708;
			
			public const int abs__search_mag_icon = 2131099703;
			
			public const int abs__search_plate = 2131099704;
			
			public const int abs__search_src_text = 2131099705;
			
			public const int abs__search_voice_btn = 2131099709;
			
			public const int abs__shortcut = 2131099690;
			
			public const int abs__split_action_bar = 2131099695;
			
			public const int abs__submit_area = 2131099707;
			
			public const int abs__textButton = 2131099678;
			
			public const int abs__title = 2131099686;
			
			public const int abs__titleDivider = 2131099687;
			
			public const int abs__up = 2131099668;
			
			public const int arrow = 2131099824;
			
			public const int buttonMakeRoute = 2131099721;
			
			public const int buttonRoute = 2131099720;
			
			public const int buttonlogin = 2131099810;
			
			public const int buttonnewaccount = 2131099811;
			
			public const int centerback = 2131099746;
			
			public const int clickRemove = 2131099653;
			
			public const int click_remove = 2131099674;
			
			public const int content = 2131099832;
			
			public const int day1 = 2131099739;
			
			public const int day2 = 2131099740;
			
			public const int day3 = 2131099741;
			
			public const int day4 = 2131099742;
			
			public const int day5 = 2131099743;
			
			public const int day6 = 2131099744;
			
			public const int day7 = 2131099745;
			
			public const int descriptioncontent = 2131099788;
			
			public const int disableHome = 2131099666;
			
			public const int drag_handle = 2131099673;
			
			public const int edit_query = 2131099698;
			
			public const int emptyElement = 2131099715;
			
			public const int favorite = 2131099728;
			
			public const int favourite_list = 2131099714;
			
			public const int flingRemove = 2131099654;
			
			public const int homeAsUp = 2131099663;
			
			public const int hybrid = 2131099652;
			
			public const int image = 2131099817;
			
			public const int imagePager = 2131099718;
			
			public const int image_areas = 2131099816;
			
			public const int imagecontener = 2131099782;
			
			public const int info_title = 2131099828;
			
			public const int list = 2131099795;
			
			public const int listMode = 2131099659;
			
			public const int logo = 2131099717;
			
			public const int mainContainer = 2131099773;
			
			public const int map = 2131099725;
			
			public const int mapcontent = 2131099796;
			
			public const int moreinfotext = 2131099729;
			
			public const int namecontent = 2131099799;
			
			public const int none = 2131099648;
			
			public const int normal = 2131099649;
			
			public const int offer_description = 2131099759;
			
			public const int offer_title = 2131099758;
			
			public const int onDown = 2131099655;
			
			public const int onLongPress = 2131099657;
			
			public const int onMove = 2131099656;
			
			public const int openingtitle = 2131099738;
			
			public const int poi = 2131099712;
			
			public const int popup_cancel = 2131099772;
			
			public const int popup_offer = 2131099757;
			
			public const int popup_stop = 2131099771;
			
			public const int realtabcontent = 16842752;
			
			public const int regionconteer = 2131099783;
			
			public const int removeicon = 2131099829;
			
			public const int route_cancel = 2131099769;
			
			public const int route_currentvalue = 2131099762;
			
			public const int route_distance = 2131099753;
			
			public const int route_distancenext = 2131099755;
			
			public const int route_info = 2131099766;
			
			public const int route_maxvalue = 2131099763;
			
			public const int route_nodeafter = 2131099756;
			
			public const int route_nodebefore = 2131099752;
			
			public const int route_nodecurrent = 2131099754;
			
			public const int route_popup = 2131099764;
			
			public const int route_popupclose = 2131099770;
			
			public const int route_scroll = 2131099731;
			
			public const int route_settings = 2131099765;
			
			public const int route_value = 2131099798;
			
			public const int routes = 2131099711;
			
			public const int satellite = 2131099650;
			
			public const int settingsFlag = 2131099831;
			
			public const int settingsHeader = 2131099833;
			
			public const int settingsIcon = 2131099830;
			
			public const int settingsTitle = 2131099791;
			
			public const int showCustom = 2131099665;
			
			public const int showHome = 2131099662;
			
			public const int showTitle = 2131099664;
			
			public const int sign_container = 2131099751;
			
			public const int sign_title = 2131099834;
			
			public const int startRouteContainer = 2131099748;
			
			public const int tabMode = 2131099660;
			
			public const int tab_icon = 2131099835;
			
			public const int tab_text = 2131099836;
			
			public const int terrain = 2131099651;
			
			public const int toplayout = 2131099716;
			
			public const int useLogo = 2131099661;
			
			public const int webView = 2131099820;
			
			public const int wrap_content = 2131099658;
			public const int CancelButton = 2131099837;
			
			public const int InfoButton = 2131099838;
			
			public const int LinearLayout = 2131099839;
			
			public const int LinearLayout03 = 2131099840;
			
			public const int Moreinfo_favoritebtn = 2131099841;
			
			public const int Poiinfo_favoritebtn = 2131099842;
			
			public const int PopupCancelrButton = 2131099843;
			
			public const int PopupLayout = 2131099844;
			
			public const int PopupLayoutStopRoute = 2131099845;
			
			public const int PopupStopButton = 2131099846;
			
			public const int Route_distance = 2131099847;
			
			public const int Route_price = 2131099848;
			
			public const int SettingsButton = 2131099849;
			
			public const int StopRouteButton = 2131099850;
			
			public const int allroutelist_lengthsortbutton = 2131099851;
			
			public const int allroutelist_pricesortbutton = 2131099852;
			
			public const int allroutelist_routes = 2131099853;
			
			public const int allroutelist_title = 2131099854;
			
			public const int app_settings_logged_in_email_textview = 2131099855;
			
			public const int app_settings_logged_in_first_name_textview = 2131099856;
			
			public const int app_settings_logged_in_last_name_textview = 2131099857;
			
			public const int app_settings_logged_in_link_textview = 2131099858;
			
			public const int app_settings_logged_in_logout_button = 2131099859;
			
			public const int app_settings_login_account_edittext = 2131099860;
			
			public const int app_settings_login_account_login_button = 2131099861;
			
			public const int app_settings_login_account_register_button = 2131099862;
			
			public const int app_settings_login_password_edittext = 2131099863;
			
			public const int button_remove = 2131099864;
			
			public const int buy_button = 2131099865;
			
			public const int circleBar = 2131099866;
			
			public const int crossIcon = 2131099867;
			
			public const int description = 2131099868;
			
			public const int distance = 2131099869;
			
			public const int distanceCurrent = 2131099870;
			
			public const int distanceNext = 2131099871;
			
			public const int distance_layout = 2131099872;
			
			public const int downloaded_button = 2131099873;
			
			public const int downloading_button = 2131099874;
			
			public const int editDescription = 2131099875;
			
			public const int editName = 2131099876;
			
			public const int email = 2131099877;
			
			public const int facebook = 2131099878;
			
			public const int firstname = 2131099879;
			
			public const int followOnFacebook = 2131099880;
			
			public const int followOnTwitter = 2131099881;
			
			public const int fotocontener = 2131099882;
			
			public const int fragment_app_settings_done = 2131099883;
			
			public const int fragment_app_settings_list = 2131099884;
			
			public const int fragment_route_list_edit_button = 2131099885;
			
			public const int fragment_route_list_list = 2131099886;
			
			public const int fragment_route_name_description = 2131099887;
			
			public const int fragment_route_name_next = 2131099888;
			
			public const int fragment_route_name_route_name = 2131099889;
			
			public const int generalListDescription = 2131099890;
			
			public const int generalListTitle = 2131099891;
			
			public const int generallistoption = 2131099892;
			
			public const int gratis_button = 2131099893;
			
			public const int imagepager = 2131099894;
			
			public const int imgRouteArrow = 2131099895;
			
			public const int imgRouteDrag = 2131099896;
			
			public const int imgRouteImg = 2131099897;
			
			public const int imgRouteRemove = 2131099898;
			
			public const int infocontent = 2131099899;
			
			public const int informatie = 2131099900;
			
			public const int lastname = 2131099901;
			
			public const int list_item_section_text = 2131099902;
			
			public const int map_container_layout = 2131099903;
			
			public const int map_content = 2131099904;
			
			public const int moreinfo = 2131099905;
			
			public const int moreinfo_description = 2131099906;
			
			public const int moreinfo_title = 2131099907;
			
			public const int newsletterswitch = 2131099908;
			
			public const int nextButton = 2131099909;
			
			public const int nextNameButton = 2131099910;
			
			public const int offerDescription = 2131099911;
			
			public const int offerLayout = 2131099912;
			
			public const int offerTitle = 2131099913;
			
			public const int offertext = 2131099914;
			
			public const int openday1 = 2131099915;
			
			public const int openday2 = 2131099916;
			
			public const int openday3 = 2131099917;
			
			public const int openday4 = 2131099918;
			
			public const int openday5 = 2131099919;
			
			public const int openday6 = 2131099920;
			
			public const int openday7 = 2131099921;
			
			public const int overpoitext = 2131099922;
			
			public const int pager = 2131099923;
			
			public const int pager_route_title = 2131099924;
			
			public const int password = 2131099925;
			
			public const int poiaddress = 2131099926;
			
			public const int poicenterback = 2131099927;
			
			public const int poiiconic = 2131099928;
			
			public const int pointAfter = 2131099929;
			
			public const int pointBefore = 2131099930;
			
			public const int pointCurrent = 2131099931;
			
			public const int poitelephone = 2131099932;
			
			public const int poiwebsite = 2131099933;
			
			public const int pricecontent = 2131099934;
			
			public const int region = 2131099935;
			
			public const int regioncontener = 2131099936;
			
			public const int registerbutton = 2131099937;
			
			public const int routeCurrentValue = 2131099938;
			
			public const int routeDownloadProgress = 2131099939;
			
			public const int routeListItemContainer = 2131099940;
			
			public const int routeListItemImage = 2131099941;
			
			public const int routeScroll = 2131099942;
			
			public const int routeStatContainer = 2131099943;
			
			public const int routeValue = 2131099944;
			
			public const int route_arrow = 2131099945;
			
			public const int route_back = 2131099946;
			
			public const int route_descripton = 2131099947;
			
			public const int route_icon = 2131099948;
			
			public const int route_remove_button = 2131099949;
			
			public const int route_remove_image = 2131099950;
			
			public const int route_title = 2131099951;
			
			public const int routename = 2131099952;
			
			public const int routerListItemArrowImage = 2131099953;
			
			public const int routerListItemDragImage = 2131099954;
			
			public const int routerListItemRemoveButton = 2131099955;
			
			public const int routerListItemRemoveImage = 2131099956;
			
			public const int routerListItemTimestamp = 2131099957;
			
			public const int routes_fragment = 2131099958;
			
			public const int row_poi_image = 2131099959;
			
			public const int row_poi_name = 2131099960;
			
			public const int shop_all_routes_button = 2131099961;
			
			public const int shop_map_image = 2131099962;
			
			public const int shop_map_image_areas = 2131099963;
			
			public const int shop_restore_routes_button = 2131099964;
			
			public const int showSoundControllerButton = 2131099965;
			
			public const int show_poi = 2131099966;
			
			public const int smalldescriptionContent = 2131099967;
			
			public const int social_media_row = 2131099968;
			
			public const int start = 2131099969;
			
			public const int startButton = 2131099970;
			
			public const int switchinfo = 2131099971;
			
			public const int switchmap = 2131099972;
			
			public const int textView1 = 2131099973;
			
			public const int title = 2131099974;
			
			public const int twitter = 2131099975;
			
			static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Id()
            {
            }
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0a0000
			public const int abs__max_action_buttons = 2131361792;
			static Integer()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Integer()
            {
            }
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abs__action_bar_home = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abs__action_bar_tab = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abs__action_bar_tab_bar_view = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abs__action_bar_title_item = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abs__action_menu_item_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abs__action_menu_layout = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abs__action_mode_bar = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abs__action_mode_close_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abs__activity_chooser_view = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abs__activity_chooser_view_list_item = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abs__dialog_title_holo = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abs__list_menu_item_checkbox = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abs__list_menu_item_icon = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abs__list_menu_item_layout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abs__list_menu_item_radio = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abs__popup_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abs__screen_action_bar = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abs__screen_action_bar_overlay = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abs__screen_simple = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abs__screen_simple_overlay_action_mode = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abs__search_dropdown_item_icons_2line = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abs__search_view = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abs__simple_dropdown_hint = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int layout_favourites = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int layout_history = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int layout_home = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int layout_makeroute_namesreen = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int layout_map = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int layout_moreinfo = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int layout_poi_info = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int layout_route = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int layout_route_info = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int layout_route_list = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int layout_routemaken = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int layout_settings = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int layout_settings_logged_in = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int layout_settings_login = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int layout_settings_register = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int layout_shop = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int layout_shop_allroutes = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int layout_shop_restoreroute = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int layout_splash = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int layout_tab = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int layout_webview = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int monoandroidsplash = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int sherlock_spinner_dropdown_item = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int sherlock_spinner_item = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int view_all_route_item = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int view_favorite_poi_item = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int view_favourite_item = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int view_history_item = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int view_imagepager = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int view_load = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int view_mapinfo = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int view_popup = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int view_progressbar = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int view_route_item = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int view_settingsitem = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int view_settingsSocialMediaItem = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int view_settingsTitle = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int view_sign = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int view_sortlistitem = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int view_tabIndicator = 2130903102;
			public const int AllRouteList = 2130903103;
			
			public const int AllRouteListItem = 2130903104;
			
			public const int ListHeaderRow = 2130903105;
			
			public const int MakeRouteMapFragment = 2130903106;
			
			public const int MapInfoWindow = 2130903107;
			
			public const int MoreInfoFragmentLayout = 2130903108;
			
			public const int MyProgressBar = 2130903109;
			
			public const int PoiInfoFragmentLayout = 2130903110;
			
			public const int PoiRow = 2130903111;
			
			public const int RegisterFragmentLayout = 2130903112;
			
			public const int RouteDetailsItem = 2130903113;
			
			public const int RouteInfoFragmentLayout = 2130903114;
			
			public const int RouteItem = 2130903115;
			
			public const int SocialMediaRow = 2130903116;
			
			public const int StartRouteFragment = 2130903117;
			
			public const int action_btn_loader = 2130903118;
			
			public const int action_btn_loader_inner = 2130903119;
			
			public const int app_settings_loggedin = 2130903120;
			
			public const int app_settings_login = 2130903121;
			
			public const int route_list = 2130903122;
			
			public const int route_list_item = 2130903123;
			
			public const int route_name = 2130903124;
			
			public const int settings = 2130903125;
			
			public const int settings_item = 2130903126;
			
			public const int shop = 2130903127;
			
			static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Layout()
            {
            }
		}
		
		public class String {
			
			public const int AddRoute = 2131165334;
			
			public const int Address = 2131165238;
			
			public const int AlertTitle = 2131165345;
			
			public const int All = 2131165299;
			
			public const int AlreadyDownloaded = 2131165290;
			
			public const int AlreadyPurchase = 2131165289;
			
			public const int AlreadySavedWarning = 2131165293;
			
			public const int ApplicationName = 2131165223;
			
			public const int BeziensWaardig = 2131165259;
			
			public const int BicycleRepair = 2131165262;
			
			public const int Buy = 2131165282;
			
			public const int Cancel = 2131165286;
			
			public const int Catering = 2131165264;
			
			public const int ChoceRoute = 2131165333;
			
			public const int Closed = 2131165242;
			
			public const int CreateLogin = 2131165319;
			
			public const int Credit = 2131165257;
			
			public const int CyclingCafe = 2131165260;
			
			public const int CyclingRent = 2131165263;
			
			public const int CyclingRepair = 2131165261;
			
			public const int Date = 2131165344;
			
			public const int Day1 = 2131165244;
			
			public const int Day2 = 2131165245;
			
			public const int Day3 = 2131165246;
			
			public const int Day4 = 2131165247;
			
			public const int Day5 = 2131165248;
			
			public const int Day6 = 2131165249;
			
			public const int Day7 = 2131165250;
			
			public const int DayOpening = 2131165240;
			
			public const int Delete = 2131165254;
			
			public const int Description = 2131165385;
			
			public const int Discription = 2131165342;
			
			public const int Distance = 2131165341;
			
			public const int Done = 2131165253;
			
			public const int Download = 2131165302;
			
			public const int Downloaded = 2131165280;
			
			public const int Downloading = 2131165283;
			
			public const int DuplicateUser = 2131165321;
			
			public const int Duration = 2131165343;
			
			public const int Edit = 2131165252;
			
			public const int Email = 2131165313;
			
			public const int EmptyWarning = 2131165324;
			
			public const int Error = 2131165234;
			
			public const int ExperienceCycling = 2131165258;
			
			public const int Facebook = 2131165270;
			
			public const int FacebookAppId = 2131165220;
			
			public const int FacebookSuccess = 2131165379;
			
			public const int FacebookSuccessTitle = 2131165378;
			
			public const int FavError = 2131165232;
			
			public const int Favourite = 2131165226;
			
			public const int Ferry = 2131165265;
			
			public const int FietsApp = 2131165229;
			
			public const int FirstName = 2131165311;
			
			public const int FollowOnFacebook = 2131165337;
			
			public const int FollowOnTwitter = 2131165338;
			
			public const int Free = 2131165336;
			
			public const int FreeRouteDetail = 2131165281;
			
			public const int GPSButtonDismiss = 2131165360;
			
			public const int GPSButtonOK = 2131165359;
			
			public const int GPSDisabledBody = 2131165357;
			
			public const int GPSDisabledTitle = 2131165358;
			
			public const int GPSNotReady = 2131165356;
			
			public const int GeefUwRouteEenNaam = 2131165383;
			
			public const int GooglePlayLicenceKey = 2131165404;
			
			public const int Have2 = 2131165401;
			
			public const int Hello = 2131165224;
			
			public const int History = 2131165251;
			
			public const int Home = 2131165225;
			
			public const int Info = 2131165291;
			
			public const int Information = 2131165403;
			
			public const int InternetIsNotAvailable = 2131165277;
			
			public const int InternetOK = 2131165355;
			
			public const int InvalidEmail = 2131165325;
			
			public const int KeenEenRegio = 2131165331;
			
			public const int Length = 2131165335;
			
			public const int Lenth = 2131165296;
			
			public const int Loading = 2131165353;
			
			public const int LoadingMessage = 2131165301;
			
			public const int LoginFailure = 2131165310;
			
			public const int MakeRoute = 2131165230;
			
			public const int Map = 2131165292;
			
			public const int Message = 2131165276;
			
			public const int MoreInfo = 2131165288;
			
			public const int Naam = 2131165384;
			
			public const int NewLogin = 2131165308;
			
			public const int NewPassword = 2131165322;
			
			public const int NewPasswordReType = 2131165323;
			
			public const int NewsLetter = 2131165315;
			
			public const int NoFavorite = 2131165397;
			
			public const int NoHistory = 2131165398;
			
			public const int NoNodes = 2131165399;
			
			public const int NoRouteRestore = 2131165332;
			
			public const int NoTitle = 2131165402;
			
			public const int NoTwitterAccountMessage = 2131165366;
			
			public const int NodesBeen = 2131165400;
			
			public const int Offer = 2131165363;
			
			public const int Ok = 2131165278;
			
			public const int Open = 2131165241;
			
			public const int OpeningDaysPeriod = 2131165243;
			
			public const int POI = 2131165256;
			
			public const int POIInfo = 2131165235;
			
			public const int Password = 2131165314;
			
			public const int PointsOfInterest = 2131165269;
			
			public const int Price = 2131165297;
			
			public const int Proceed = 2131165284;
			
			public const int ReadyButton = 2131165267;
			
			public const int Region = 2131165340;
			
			public const int Register = 2131165316;
			
			public const int RegisterHeader = 2131165318;
			
			public const int RestoreRoute = 2131165300;
			
			public const int Retry = 2131165354;
			
			public const int RouteFinishBody = 2131165362;
			
			public const int RouteFinishTitle = 2131165361;
			
			public const int RouteInfo = 2131165382;
			
			public const int RouteName = 2131165386;
			
			public const int RouteShopUnavailable = 2131165287;
			
			public const int RouteUserGuideTitle = 2131165275;
			
			public const int Routes = 2131165255;
			
			public const int Routeuserinfo = 2131165274;
			
			public const int SaveRoute = 2131165295;
			
			public const int SavedMessage = 2131165294;
			
			public const int ScreenTitle = 2131165309;
			
			public const int SendFacebookFailureMessage1 = 2131165372;
			
			public const int SendFacebookFailureMessage2 = 2131165373;
			
			public const int SendFacebookFailureMessage3 = 2131165374;
			
			public const int SendFacebookFailureTitle = 2131165371;
			
			public const int SendTweetFailureMessage1 = 2131165368;
			
			public const int SendTweetFailureMessage2 = 2131165369;
			
			public const int SendTweetFailureMessage3 = 2131165370;
			
			public const int SendTweetFailureTitle = 2131165367;
			
			public const int Setting = 2131165228;
			
			public const int Settings = 2131165273;
			
			public const int SharingAlertButtonText = 2131165380;
			
			public const int SharingTag = 2131165387;
			
			public const int SharingTxt = 2131165388;
			
			public const int Shop = 2131165227;
			
			public const int ShopError = 2131165233;
			
			public const int SocialMedia = 2131165268;
			
			public const int StartRoute = 2131165285;
			
			public const int StopRoute = 2131165272;
			
			public const int SurName = 2131165312;
			
			public const int Telephone = 2131165236;
			
			public const int Title = 2131165339;
			
			public const int TranslucentContent = 2131165231;
			
			public const int TryAgain = 2131165381;
			
			public const int TwitterAccountsTitle = 2131165365;
			
			public const int TwitterConsumerKey = 2131165221;
			
			public const int TwitterConsumerKeySecret = 2131165222;
			
			public const int TwitterSettings = 2131165364;
			
			public const int TwitterSuccess = 2131165375;
			
			public const int TwitterSuccessTitle = 2131165376;
			
			public const int TwitterTwice = 2131165377;
			
			public const int Update = 2131165317;
			
			public const int UpdateLogin = 2131165320;
			
			public const int UserProfileTitle = 2131165326;
			
			public const int VVV = 2131165266;
			
			public const int ViewRoute = 2131165239;
			
			public const int Walcheren = 2131165298;
			
			public const int Website = 2131165237;
			
			public const int ZeelanLlink = 2131165306;
			
			public const int LorsavexLogin = 2131165303;
			
			public const int LorsavexUserUpdateDescription = 2131165328;
			
			public const int LorsavexUserUpdateLink = 2131165327;
			
			public const int Lorsavexaccount = 2131165271;
			
			public const int abs__action_bar_home_description = 2131165205;
			
			public const int abs__action_bar_up_description = 2131165206;
			
			public const int abs__action_menu_overflow_description = 2131165207;
			
			public const int abs__action_mode_done = 2131165208;
			
			public const int abs__activity_chooser_view_dialog_title_default = 2131165210;
			
			public const int abs__activity_chooser_view_see_all = 2131165209;
			
			public const int abs__activitychooserview_choose_application = 2131165212;
			
			public const int abs__searchview_description_clear = 2131165217;
			
			public const int abs__searchview_description_query = 2131165216;
			
			public const int abs__searchview_description_search = 2131165215;
			
			public const int abs__searchview_description_submit = 2131165218;
			
			public const int abs__searchview_description_voice = 2131165219;
			
			public const int abs__share_action_provider_share_with = 2131165211;
			
			public const int abs__shareactionprovider_share_with = 2131165213;
			
			public const int abs__shareactionprovider_share_with_application = 2131165214;
			
			public const int auth_client_availability_notification_title = 2131165199;
			
			public const int auth_client_play_services_err_notification_msg = 2131165200;
			
			public const int auth_client_requested_by_msg = 2131165201;
			
			public const int close_alert = 2131165392;
			
			public const int common_google_play_services_enable_button = 2131165190;
			
			public const int common_google_play_services_enable_text = 2131165189;
			
			public const int common_google_play_services_enable_title = 2131165188;
			
			public const int common_google_play_services_install_button = 2131165187;
			
			public const int common_google_play_services_install_text_phone = 2131165185;
			
			public const int common_google_play_services_install_text_tablet = 2131165186;
			
			public const int common_google_play_services_install_title = 2131165184;
			
			public const int common_google_play_services_unknown_issue = 2131165193;
			
			public const int common_google_play_services_unsupported_text = 2131165195;
			
			public const int common_google_play_services_unsupported_title = 2131165194;
			
			public const int common_google_play_services_update_button = 2131165196;
			
			public const int common_google_play_services_update_text = 2131165192;
			
			public const int common_google_play_services_update_title = 2131165191;
			
			public const int common_signin_button_text = 2131165197;
			
			public const int common_signin_button_text_long = 2131165198;
			
			public const int disabled = 2131165405;
			
			public const int disabled_title = 2131165408;
			
			public const int info = 2131165279;
			
			public const int ja = 2131165395;
			
			public const int km = 2131165389;
			
			public const int km_short = 2131165390;
			
			public const int location_client_ulr_inactive_age_under_13 = 2131165202;
			
			public const int location_client_ulr_inactive_age_unknown = 2131165203;
			
			public const int location_client_ulr_inactive_unknown_restriction = 2131165204;
			
			public const int login = 2131165307;
			
			public const int logout = 2131165329;
			
			public const int logoutMessage = 2131165330;
			
			public const int missing = 2131165407;
			
			public const int missing_title = 2131165410;
			
			public const int ne = 2131165396;
			
			public const int no = 2131165394;
			
			public const int password = 2131165305;
			
			public const int quit = 2131165411;
			
			public const int region1 = 2131165346;
			
			public const int region2 = 2131165347;
			
			public const int region3 = 2131165348;
			
			public const int region4 = 2131165349;
			
			public const int region5 = 2131165350;
			
			public const int region6 = 2131165351;
			
			public const int region7 = 2131165352;
			
			public const int route_km = 2131165391;
			
			public const int toappdetail = 2131165414;
			
			public const int togoogleplay = 2131165412;
			
			public const int togoogleplayupdate = 2131165413;
			
			public const int update = 2131165406;
			
			public const int update_title = 2131165409;
			
			public const int user = 2131165304;
			
			public const int yes = 2131165393;
			public const int BadConnectionTitle = 2131165415;
			
			public const int Bedankt_voor_uw_begrip = 2131165416;
			
			public const int Close = 2131165417;
			
			public const int Dat_is_jammer = 2131165418;
			
			public const int Delen_niet_gelukt = 2131165419;
			
			public const int Er_heeft_zich_een_probleem_voorgedaan_tijdens_het_delen = 2131165420;
			
			public const int Er_is_iets_misgegaan = 2131165421;
			
			public const int Er_is_iets_misgegaan_bij_het_maken_van_de_foto = 2131165422;
			
			public const int Er_is_kan_geen_bericht_verzonden_worden_omdat_er_geen_internetverbinding = 2131165423;
			
			public const int Geen_internetverbinding = 2131165424;
			
			public const int GoBack = 2131165425;
			
			public const int GpsSettingsMessage = 2131165426;
			
			public const int GpsSettingsTitle = 2131165427;
			
			public const int Gratis = 2131165428;
			
			public const int Het_delen_is_helaas_mislukt = 2131165429;
			
			public const int InsertRouteName = 2131165430;
			
			public const int Installeer_de_Twitter_app = 2131165431;
			
			public const int Kilometers = 2131165432;
			
			public const int LoadingProblems = 2131165433;
			
			public const int NoGpsRangeText = 2131165434;
			
			public const int NotNow = 2131165435;
			
			public const int OK = 2131165436;
			
			public const int PleaseSelectFirstPoint = 2131165437;
			
			public const int PleaseSelectMorePoints = 2131165438;
			
			public const int PleaseSelectNextPoint = 2131165439;
			
			public const int Probeer_het_later_nogmaals = 2131165440;
			
			public const int RouteEndMessage = 2131165441;
			
			public const int RouteEndTitle = 2131165442;
			
			public const int RouteSharingApplicationContact = 2131165443;
			
			public const int RouteSharingConnectedToInternet = 2131165444;
			
			public const int RouteSharingEmptyBody = 2131165445;
			
			public const int RouteSharingError = 2131165446;
			
			public const int RouteSharingFollow = 2131165447;
			
			public const int RouteSharingFollowNow = 2131165448;
			
			public const int RouteSharingInternetChanges = 2131165449;
			
			public const int RouteSharingLewisSiteNotOpen = 2131165450;
			
			public const int RouteSharingPermmitionDeclined = 2131165451;
			
			public const int RouteSharingSharingNotAvailableBody = 2131165452;
			
			public const int RouteSharingUserNotAllowApplication = 2131165453;
			
			public const int RouteSharingUserNotLoggedIn = 2131165454;
			
			public const int Selecteer_punten_op_de_kaart = 2131165455;
			
			public const int Tekentabel_opslaan = 2131165456;
			
			public const int TwitterSharingKey = 2131165457;
			
			public const int TwitterSharingSecret = 2131165458;
			
			public const int Wilt_u_het_later_nogmaals_proberen = 2131165459;
			
			public const int app_settings_points_of_interest = 2131165460;
			
			public const int back = 2131165461;
			
			public const int edit = 2131165462;
			
			public const int error_no_internet = 2131165463;
			
			public const int my_LorsavexNet = 2131165464;
			
			public const int no_connection = 2131165465;
			
			public const int routes_detail_share_title = 2131165466;
			
			public const int settings_lorsavexs_media = 2131165467;
			
			public const int twitter_share_via = 2131165468;
			
			public const int y = 2131165469;
			
			static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private String()
            {
            }
		}
		
		public class Style {
			
			public const int ArrowSmallButton = 2131427427;
			
			public const int BaseDragSortListView = 2131427435;
			
			public const int BaseImageView = 2131427419;
			
			public const int BigButton = 2131427421;
			
			public const int BorderlessDialog = 2131427447;
			
			public const int DialogWindowTitle_Sherlock = 2131427382;
			
			public const int DialogWindowTitle_Sherlock_Light = 2131427383;
			
			public const int EditTextStyle = 2131427430;
			
			public const int FavouritesSwitchButton = 2131427426;
			
			public const int FormItem = 2131427436;
			
			public const int FormLeftEditTextStyle = 2131427431;
			
			public const int FormRightEditTextStyle = 2131427432;
			
			public const int GrayLine = 2131427429;
			
			public const int InfoItem = 2131427443;
			
			public const int InfoTitle = 2131427439;
			
			public const int InfoValue = 2131427440;
			
			public const int LayoutWithBackground = 2131427428;
			
			public const int LayoutWithPadding = 2131427434;
			
			public const int MainLayout = 2131427420;
			
			public const int Margin = 2131427437;
			
			public const int Mono_Android_Theme_Splash = 2131427459;
			
			public const int MyEditTextStyle = 2131427460;
			
			public const int OrangeButton = 2131427422;
			
			public const int RouteDescription = 2131427445;
			
			public const int RouteTitle = 2131427444;
			
			public const int SettingsSubTitle = 2131427433;
			
			public const int Sherlock___TextAppearance_Small = 2131427402;
			
			public const int Sherlock___Theme = 2131427406;
			
			public const int Sherlock___Theme_DarkActionBar = 2131427408;
			
			public const int Sherlock___Theme_Dialog = 2131427409;
			
			public const int Sherlock___Theme_Light = 2131427407;
			
			public const int Sherlock___Widget_ActionBar = 2131427329;
			
			public const int Sherlock___Widget_ActionMode = 2131427350;
			
			public const int Sherlock___Widget_ActivityChooserView = 2131427358;
			
			public const int Sherlock___Widget_Holo_DropDownItem = 2131427369;
			
			public const int Sherlock___Widget_Holo_ListView = 2131427366;
			
			public const int Sherlock___Widget_Holo_Spinner = 2131427363;
			
			public const int Sherlock___Widget_SearchAutoCompleteTextView = 2131427379;
			
			public const int SmallButton = 2131427425;
			
			public const int StretchedView = 2131427417;
			
			public const int SwitchButton = 2131427424;
			
			public const int TextAppearance_Sherlock_DialogWindowTitle = 2131427400;
			
			public const int TextAppearance_Sherlock_Light_DialogWindowTitle = 2131427401;
			
			public const int TextAppearance_Sherlock_Light_Small = 2131427404;
			
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Large = 2131427395;
			
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Small = 2131427397;
			
			public const int TextAppearance_Sherlock_Small = 2131427403;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Menu = 2131427384;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle = 2131427387;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle_Inverse = 2131427388;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title = 2131427385;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title_Inverse = 2131427386;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle = 2131427391;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle_Inverse = 2131427392;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title = 2131427389;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title_Inverse = 2131427390;
			
			public const int TextAppearance_Sherlock_Widget_DropDownHint = 2131427405;
			
			public const int TextAppearance_Sherlock_Widget_DropDownItem = 2131427399;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu = 2131427393;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Large = 2131427394;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Small = 2131427396;
			
			public const int TextAppearance_Sherlock_Widget_TextView_SpinnerItem = 2131427398;
			
			public const int Theme_Base = 2131427457;
			
			public const int Theme_NoActionBar = 2131427458;
			
			public const int Theme_Sherlock = 2131427410;
			
			public const int Theme_Sherlock_Dialog = 2131427415;
			
			public const int Theme_Sherlock_Light = 2131427411;
			
			public const int Theme_Sherlock_Light_DarkActionBar = 2131427412;
			
			public const int Theme_Sherlock_Light_Dialog = 2131427416;
			
			public const int Theme_Sherlock_Light_NoActionBar = 2131427414;
			
			public const int Theme_Sherlock_NoActionBar = 2131427413;
			
			public const int TopTitle = 2131427442;
			
			public const int WhiteButton = 2131427423;
			
			public const int Widget = 2131427328;
			
			public const int Widget_Sherlock_ActionBar = 2131427330;
			
			public const int Widget_Sherlock_ActionBar_Solid = 2131427331;
			
			public const int Widget_Sherlock_ActionBar_TabBar = 2131427338;
			
			public const int Widget_Sherlock_ActionBar_TabText = 2131427341;
			
			public const int Widget_Sherlock_ActionBar_TabView = 2131427335;
			
			public const int Widget_Sherlock_ActionButton = 2131427344;
			
			public const int Widget_Sherlock_ActionButton_CloseMode = 2131427346;
			
			public const int Widget_Sherlock_ActionButton_Overflow = 2131427348;
			
			public const int Widget_Sherlock_ActionMode = 2131427351;
			
			public const int Widget_Sherlock_ActivityChooserView = 2131427359;
			
			public const int Widget_Sherlock_Button_Small = 2131427361;
			
			public const int Widget_Sherlock_DropDownItem_Spinner = 2131427370;
			
			public const int Widget_Sherlock_Light_ActionBar = 2131427332;
			
			public const int Widget_Sherlock_Light_ActionBar_Solid = 2131427333;
			
			public const int Widget_Sherlock_Light_ActionBar_Solid_Inverse = 2131427334;
			
			public const int Widget_Sherlock_Light_ActionBar_TabBar = 2131427339;
			
			public const int Widget_Sherlock_Light_ActionBar_TabBar_Inverse = 2131427340;
			
			public const int Widget_Sherlock_Light_ActionBar_TabText = 2131427342;
			
			public const int Widget_Sherlock_Light_ActionBar_TabText_Inverse = 2131427343;
			
			public const int Widget_Sherlock_Light_ActionBar_TabView = 2131427336;
			
			public const int Widget_Sherlock_Light_ActionBar_TabView_Inverse = 2131427337;
			
			public const int Widget_Sherlock_Light_ActionButton = 2131427345;
			
			public const int Widget_Sherlock_Light_ActionButton_CloseMode = 2131427347;
			
			public const int Widget_Sherlock_Light_ActionButton_Overflow = 2131427349;
			
			public const int Widget_Sherlock_Light_ActionMode = 2131427352;
			
			public const int Widget_Sherlock_Light_ActionMode_Inverse = 2131427353;
			
			public const int Widget_Sherlock_Light_ActivityChooserView = 2131427360;
			
			public const int Widget_Sherlock_Light_Button_Small = 2131427362;
			
			public const int Widget_Sherlock_Light_DropDownItem_Spinner = 2131427371;
			
			public const int Widget_Sherlock_Light_ListPopupWindow = 2131427355;
			
			public const int Widget_Sherlock_Light_ListView_DropDown = 2131427368;
			
			public const int Widget_Sherlock_Light_PopupMenu = 2131427357;
			
			public const int Widget_Sherlock_Light_PopupWindow_ActionMode = 2131427373;
			
			public const int Widget_Sherlock_Light_ProgressBar = 2131427375;
			
			public const int Widget_Sherlock_Light_ProgressBar_Horizontal = 2131427377;
			
			public const int Widget_Sherlock_Light_SearchAutoCompleteTextView = 2131427381;
			
			public const int Widget_Sherlock_Light_Spinner_DropDown_ActionBar = 2131427365;
			
			public const int Widget_Sherlock_ListPopupWindow = 2131427354;
			
			public const int Widget_Sherlock_ListView_DropDown = 2131427367;
			
			public const int Widget_Sherlock_PopupMenu = 2131427356;
			
			public const int Widget_Sherlock_PopupWindow_ActionMode = 2131427372;
			
			public const int Widget_Sherlock_ProgressBar = 2131427374;
			
			public const int Widget_Sherlock_ProgressBar_Horizontal = 2131427376;
			
			public const int Widget_Sherlock_SearchAutoCompleteTextView = 2131427380;
			
			public const int Widget_Sherlock_Spinner_DropDown_ActionBar = 2131427364;
			
			public const int Widget_Sherlock_TextView_SpinnerItem = 2131427378;
			
			public const int WrappedView = 2131427418;
			
			public const int large_point = 2131427452;
			
			public const int route_blackbutton = 2131427456;
			
			public const int route_distance = 2131427450;
			
			public const int route_popupbutton = 2131427453;
			
			public const int route_popupbutton_black_text = 2131427454;
			
			public const int route_popupbutton_white_text = 2131427455;
			
			public const int route_value = 2131427448;
			
			public const int routelistitem = 2131427446;
			
			public const int routemaken_value = 2131427449;
			
			public const int settingsItem = 2131427438;
			
			public const int small_point = 2131427451;
			
			public const int top = 2131427441;
			public const int ProgressBarStyle = 2131427461;
			
			static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Style()
            {
            }
		}
		
		public class Styleable {
			
			public static int[] DragSortListView = new int[] {
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999};
			
			// aapt resource value: 0
			public const int DragSortListView_collapsed_height = 0;
			
			// aapt resource value: 1
			public const int DragSortListView_drag_scroll_start = 1;
			
			// aapt resource value: 2
			public const int DragSortListView_max_drag_scroll_speed = 2;
			
			// aapt resource value: 3
			public const int DragSortListView_float_background_color = 3;
			
			// aapt resource value: 4
			public const int DragSortListView_remove_mode = 4;
			
			// aapt resource value: 5
			public const int DragSortListView_track_drag_sort = 5;
			
			// aapt resource value: 6
			public const int DragSortListView_float_alpha = 6;
			
			// aapt resource value: 7
			public const int DragSortListView_slide_shuffle_speed = 7;
			
			// aapt resource value: 8
			public const int DragSortListView_remove_animation_duration = 8;
			
			// aapt resource value: 9
			public const int DragSortListView_drop_animation_duration = 9;
			
			// aapt resource value: 10
			public const int DragSortListView_drag_enabled = 10;
			
			// aapt resource value: 11
			public const int DragSortListView_sort_enabled = 11;
			
			// aapt resource value: 12
			public const int DragSortListView_remove_enabled = 12;
			
			// aapt resource value: 13
			public const int DragSortListView_drag_start_mode = 13;
			
			// aapt resource value: 14
			public const int DragSortListView_drag_handle_id = 14;
			
			// aapt resource value: 15
			public const int DragSortListView_fling_handle_id = 15;
			
			// aapt resource value: 16
			public const int DragSortListView_click_remove_id = 16;
			
			// aapt resource value: 17
			public const int DragSortListView_use_default_controller = 17;
			
			public static int[] FavoriteButton = new int[] {
					2130772098};
			
			// aapt resource value: 0
			public const int FavoriteButton_checked = 0;
			
			public static int[] FontTextView = new int[] {
					2130772097};
			
			// aapt resource value: 0
			public const int FontTextView_FontName = 0;
			
			public static int[] GradientButton = new int[] {
					2130772099,
					2130772100,
					2130772101,
					2130772102,
					2130772103,
					2130772104,
					2130772105,
					2130772106,
					2130772107,
					2130772108,
					2130772109};
			
			// aapt resource value: 0
			public const int GradientButton_GradentID = 0;
			
			// aapt resource value: 1
			public const int GradientButton_GradentIDPressed = 1;
			
			// aapt resource value: 2
			public const int GradientButton_GradentIDSelected = 2;
			
			// aapt resource value: 3
			public const int GradientButton_radiTopLeft = 3;
			
			// aapt resource value: 4
			public const int GradientButton_radiTopRight = 4;
			
			// aapt resource value: 5
			public const int GradientButton_radiBottomLeft = 5;
			
			// aapt resource value: 6
			public const int GradientButton_radiBottomRight = 6;
			
			// aapt resource value: 7
			public const int GradientButton_radi = 7;
			
			// aapt resource value: 8
			public const int GradientButton_isArrow = 8;
			
			// aapt resource value: 9
			public const int GradientButton_stroke = 9;
			
			// aapt resource value: 10
			public const int GradientButton_strokeColor = 10;
			
			public static int[] MapAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981};
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 6
			public const int MapAttrs_uiCompass = 6;
			
			// aapt resource value: 7
			public const int MapAttrs_uiRotateGestures = 7;
			
			// aapt resource value: 8
			public const int MapAttrs_uiScrollGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiTiltGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiZoomControls = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomGestures = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_useViewLifecycle = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_zOrderOnTop = 13;
			
			public static int[] SherlockActionBar = new int[] {
					2130772000,
					2130772001,
					2130772002,
					2130772003,
					2130772004,
					2130772005,
					2130772072,
					2130772073,
					2130772074,
					2130772075,
					2130772076,
					2130772077,
					2130772078,
					2130772079,
					2130772080,
					2130772081,
					2130772082,
					2130772083,
					2130772084};
			
			// aapt resource value: 0
			public const int SherlockActionBar_titleTextStyle = 0;
			
			// aapt resource value: 1
			public const int SherlockActionBar_subtitleTextStyle = 1;
			
			// aapt resource value: 2
			public const int SherlockActionBar_background = 2;
			
			// aapt resource value: 3
			public const int SherlockActionBar_backgroundSplit = 3;
			
			// aapt resource value: 4
			public const int SherlockActionBar_height = 4;
			
			// aapt resource value: 5
			public const int SherlockActionBar_divider = 5;
			
			// aapt resource value: 6
			public const int SherlockActionBar_navigationMode = 6;
			
			// aapt resource value: 7
			public const int SherlockActionBar_displayOptions = 7;
			
			// aapt resource value: 8
			public const int SherlockActionBar_title = 8;
			
			// aapt resource value: 9
			public const int SherlockActionBar_subtitle = 9;
			
			// aapt resource value: 10
			public const int SherlockActionBar_icon = 10;
			
			// aapt resource value: 11
			public const int SherlockActionBar_logo = 11;
			
			// aapt resource value: 12
			public const int SherlockActionBar_backgroundStacked = 12;
			
			// aapt resource value: 13
			public const int SherlockActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 14
			public const int SherlockActionBar_homeLayout = 14;
			
			// aapt resource value: 15
			public const int SherlockActionBar_progressBarStyle = 15;
			
			// aapt resource value: 16
			public const int SherlockActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 17
			public const int SherlockActionBar_progressBarPadding = 17;
			
			// aapt resource value: 18
			public const int SherlockActionBar_itemPadding = 18;
			
			public static int[] SherlockActionMenuItemView = new int[] {
					16843071};
			
			// aapt resource value: 0
			public const int SherlockActionMenuItemView_android_minWidth = 0;
			
			public static int[] SherlockActionMode = new int[] {
					2130772000,
					2130772001,
					2130772002,
					2130772003,
					2130772004};
			
			// aapt resource value: 0
			public const int SherlockActionMode_titleTextStyle = 0;
			
			// aapt resource value: 1
			public const int SherlockActionMode_subtitleTextStyle = 1;
			
			// aapt resource value: 2
			public const int SherlockActionMode_background = 2;
			
			// aapt resource value: 3
			public const int SherlockActionMode_backgroundSplit = 3;
			
			// aapt resource value: 4
			public const int SherlockActionMode_height = 4;
			
			public static int[] SherlockActivityChooserView = new int[] {
					16842964,
					2130772093,
					2130772094};
			
			// aapt resource value: 0
			public const int SherlockActivityChooserView_android_background = 0;
			
			// aapt resource value: 1
			public const int SherlockActivityChooserView_initialActivityCount = 1;
			
			// aapt resource value: 2
			public const int SherlockActivityChooserView_expandActivityOverflowButtonDrawable = 2;
			
			public static int[] SherlockMenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
			
			// aapt resource value: 0
			public const int SherlockMenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public const int SherlockMenuGroup_android_id = 1;
			
			// aapt resource value: 2
			public const int SherlockMenuGroup_android_visible = 2;
			
			// aapt resource value: 3
			public const int SherlockMenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public const int SherlockMenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 5
			public const int SherlockMenuGroup_android_checkableBehavior = 5;
			
			public static int[] SherlockMenuItem = new int[] {
					16842754,
					16842766,
					16842960,
					16843014,
					16843156,
					16843230,
					16843231,
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843375,
					16843481,
					16843515,
					16843516,
					16843657};
			
			// aapt resource value: 0
			public const int SherlockMenuItem_android_icon = 0;
			
			// aapt resource value: 1
			public const int SherlockMenuItem_android_enabled = 1;
			
			// aapt resource value: 2
			public const int SherlockMenuItem_android_id = 2;
			
			// aapt resource value: 3
			public const int SherlockMenuItem_android_checked = 3;
			
			// aapt resource value: 4
			public const int SherlockMenuItem_android_visible = 4;
			
			// aapt resource value: 5
			public const int SherlockMenuItem_android_menuCategory = 5;
			
			// aapt resource value: 6
			public const int SherlockMenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 7
			public const int SherlockMenuItem_android_title = 7;
			
			// aapt resource value: 8
			public const int SherlockMenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 9
			public const int SherlockMenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 10
			public const int SherlockMenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 11
			public const int SherlockMenuItem_android_checkable = 11;
			
			// aapt resource value: 12
			public const int SherlockMenuItem_android_onClick = 12;
			
			// aapt resource value: 13
			public const int SherlockMenuItem_android_showAsAction = 13;
			
			// aapt resource value: 14
			public const int SherlockMenuItem_android_actionLayout = 14;
			
			// aapt resource value: 15
			public const int SherlockMenuItem_android_actionViewClass = 15;
			
			// aapt resource value: 16
			public const int SherlockMenuItem_android_actionProviderClass = 16;
			
			public static int[] SherlockMenuView = new int[] {
					2130772085,
					2130772086,
					2130772087,
					2130772088,
					2130772089,
					2130772090,
					2130772091,
					2130772092};
			
			// aapt resource value: 0
			public const int SherlockMenuView_itemTextAppearance = 0;
			
			// aapt resource value: 1
			public const int SherlockMenuView_horizontalDivider = 1;
			
			// aapt resource value: 2
			public const int SherlockMenuView_verticalDivider = 2;
			
			// aapt resource value: 3
			public const int SherlockMenuView_headerBackground = 3;
			
			// aapt resource value: 4
			public const int SherlockMenuView_itemBackground = 4;
			
			// aapt resource value: 5
			public const int SherlockMenuView_windowAnimationStyle = 5;
			
			// aapt resource value: 6
			public const int SherlockMenuView_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 7
			public const int SherlockMenuView_preserveIconSpacing = 7;
			
			public static int[] SherlockSearchView = new int[] {
					16843039,
					16843296,
					16843364,
					2130772095,
					2130772096};
			
			// aapt resource value: 0
			public const int SherlockSearchView_android_maxWidth = 0;
			
			// aapt resource value: 1
			public const int SherlockSearchView_android_inputType = 1;
			
			// aapt resource value: 2
			public const int SherlockSearchView_android_imeOptions = 2;
			
			// aapt resource value: 3
			public const int SherlockSearchView_iconifiedByDefault = 3;
			
			// aapt resource value: 4
			public const int SherlockSearchView_queryHint = 4;
			
			public static int[] SherlockSpinner = new int[] {
					16842927,
					16843125,
					16843126,
					16843131,
					16843362,
					16843436,
					16843437,
					16843793};
			
			// aapt resource value: 0
			public const int SherlockSpinner_android_gravity = 0;
			
			// aapt resource value: 1
			public const int SherlockSpinner_android_dropDownSelector = 1;
			
			// aapt resource value: 2
			public const int SherlockSpinner_android_popupBackground = 2;
			
			// aapt resource value: 3
			public const int SherlockSpinner_android_prompt = 3;
			
			// aapt resource value: 4
			public const int SherlockSpinner_android_dropDownWidth = 4;
			
			// aapt resource value: 5
			public const int SherlockSpinner_android_dropDownHorizontalOffset = 5;
			
			// aapt resource value: 6
			public const int SherlockSpinner_android_dropDownVerticalOffset = 6;
			
			// aapt resource value: 7
			public const int SherlockSpinner_android_popupPromptView = 7;
			
			public static int[] SherlockTheme = new int[] {
					16842839,
					2130772006,
					2130772007,
					2130772008,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026,
					2130772027,
					2130772028,
					2130772029,
					2130772030,
					2130772031,
					2130772032,
					2130772033,
					2130772034,
					2130772035,
					2130772036,
					2130772037,
					2130772038,
					2130772039,
					2130772040,
					2130772041,
					2130772042,
					2130772043,
					2130772044,
					2130772045,
					2130772046,
					2130772047,
					2130772048,
					2130772049,
					2130772050,
					2130772051,
					2130772052,
					2130772053,
					2130772054,
					2130772055,
					2130772056,
					2130772057,
					2130772058,
					2130772059,
					2130772060,
					2130772061,
					2130772062,
					2130772063,
					2130772064,
					2130772065,
					2130772066,
					2130772067,
					2130772068,
					2130772069,
					2130772070,
					2130772071};
			
			// aapt resource value: 0
			public const int SherlockTheme_android_windowIsFloating = 0;
			
			// aapt resource value: 1
			public const int SherlockTheme_actionBarTabStyle = 1;
			
			// aapt resource value: 2
			public const int SherlockTheme_actionBarTabBarStyle = 2;
			
			// aapt resource value: 3
			public const int SherlockTheme_actionBarTabTextStyle = 3;
			
			// aapt resource value: 4
			public const int SherlockTheme_actionOverflowButtonStyle = 4;
			
			// aapt resource value: 5
			public const int SherlockTheme_actionBarStyle = 5;
			
			// aapt resource value: 6
			public const int SherlockTheme_actionBarSplitStyle = 6;
			
			// aapt resource value: 7
			public const int SherlockTheme_actionBarWidgetTheme = 7;
			
			// aapt resource value: 8
			public const int SherlockTheme_actionBarSize = 8;
			
			// aapt resource value: 9
			public const int SherlockTheme_actionBarDivider = 9;
			
			// aapt resource value: 10
			public const int SherlockTheme_actionBarItemBackground = 10;
			
			// aapt resource value: 11
			public const int SherlockTheme_actionMenuTextAppearance = 11;
			
			// aapt resource value: 12
			public const int SherlockTheme_actionMenuTextColor = 12;
			
			// aapt resource value: 13
			public const int SherlockTheme_actionModeStyle = 13;
			
			// aapt resource value: 14
			public const int SherlockTheme_actionModeCloseButtonStyle = 14;
			
			// aapt resource value: 15
			public const int SherlockTheme_actionModeBackground = 15;
			
			// aapt resource value: 16
			public const int SherlockTheme_actionModeSplitBackground = 16;
			
			// aapt resource value: 17
			public const int SherlockTheme_actionModeCloseDrawable = 17;
			
			// aapt resource value: 18
			public const int SherlockTheme_actionModeShareDrawable = 18;
			
			// aapt resource value: 19
			public const int SherlockTheme_actionModePopupWindowStyle = 19;
			
			// aapt resource value: 20
			public const int SherlockTheme_buttonStyleSmall = 20;
			
			// aapt resource value: 21
			public const int SherlockTheme_selectableItemBackground = 21;
			
			// aapt resource value: 22
			public const int SherlockTheme_windowContentOverlay = 22;
			
			// aapt resource value: 23
			public const int SherlockTheme_textAppearanceLargePopupMenu = 23;
			
			// aapt resource value: 24
			public const int SherlockTheme_textAppearanceSmallPopupMenu = 24;
			
			// aapt resource value: 25
			public const int SherlockTheme_textAppearanceSmall = 25;
			
			// aapt resource value: 26
			public const int SherlockTheme_textColorPrimary = 26;
			
			// aapt resource value: 27
			public const int SherlockTheme_textColorPrimaryDisableOnly = 27;
			
			// aapt resource value: 28
			public const int SherlockTheme_textColorPrimaryInverse = 28;
			
			// aapt resource value: 29
			public const int SherlockTheme_spinnerItemStyle = 29;
			
			// aapt resource value: 30
			public const int SherlockTheme_spinnerDropDownItemStyle = 30;
			
			// aapt resource value: 31
			public const int SherlockTheme_searchAutoCompleteTextView = 31;
			
			// aapt resource value: 32
			public const int SherlockTheme_searchDropdownBackground = 32;
			
			// aapt resource value: 33
			public const int SherlockTheme_searchViewCloseIcon = 33;
			
			// aapt resource value: 34
			public const int SherlockTheme_searchViewGoIcon = 34;
			
			// aapt resource value: 35
			public const int SherlockTheme_searchViewSearchIcon = 35;
			
			// aapt resource value: 36
			public const int SherlockTheme_searchViewVoiceIcon = 36;
			
			// aapt resource value: 37
			public const int SherlockTheme_searchViewEditQuery = 37;
			
			// aapt resource value: 38
			public const int SherlockTheme_searchViewEditQueryBackground = 38;
			
			// aapt resource value: 39
			public const int SherlockTheme_searchViewTextField = 39;
			
			// aapt resource value: 40
			public const int SherlockTheme_searchViewTextFieldRight = 40;
			
			// aapt resource value: 41
			public const int SherlockTheme_textColorSearchUrl = 41;
			
			// aapt resource value: 42
			public const int SherlockTheme_searchResultListItemHeight = 42;
			
			// aapt resource value: 43
			public const int SherlockTheme_textAppearanceSearchResultTitle = 43;
			
			// aapt resource value: 44
			public const int SherlockTheme_textAppearanceSearchResultSubtitle = 44;
			
			// aapt resource value: 45
			public const int SherlockTheme_listPreferredItemHeightSmall = 45;
			
			// aapt resource value: 46
			public const int SherlockTheme_listPreferredItemPaddingLeft = 46;
			
			// aapt resource value: 47
			public const int SherlockTheme_listPreferredItemPaddingRight = 47;
			
			// aapt resource value: 48
			public const int SherlockTheme_textAppearanceListItemSmall = 48;
			
			// aapt resource value: 49
			public const int SherlockTheme_windowMinWidthMajor = 49;
			
			// aapt resource value: 50
			public const int SherlockTheme_windowMinWidthMinor = 50;
			
			// aapt resource value: 51
			public const int SherlockTheme_dividerVertical = 51;
			
			// aapt resource value: 52
			public const int SherlockTheme_actionDropDownStyle = 52;
			
			// aapt resource value: 53
			public const int SherlockTheme_actionButtonStyle = 53;
			
			// aapt resource value: 54
			public const int SherlockTheme_homeAsUpIndicator = 54;
			
			// aapt resource value: 55
			public const int SherlockTheme_dropDownListViewStyle = 55;
			
			// aapt resource value: 56
			public const int SherlockTheme_popupMenuStyle = 56;
			
			// aapt resource value: 57
			public const int SherlockTheme_dropdownListPreferredItemHeight = 57;
			
			// aapt resource value: 58
			public const int SherlockTheme_actionSpinnerItemStyle = 58;
			
			// aapt resource value: 59
			public const int SherlockTheme_windowNoTitle = 59;
			
			// aapt resource value: 60
			public const int SherlockTheme_windowActionBar = 60;
			
			// aapt resource value: 61
			public const int SherlockTheme_windowActionBarOverlay = 61;
			
			// aapt resource value: 62
			public const int SherlockTheme_windowActionModeOverlay = 62;
			
			// aapt resource value: 63
			public const int SherlockTheme_windowSplitActionBar = 63;
			
			// aapt resource value: 64
			public const int SherlockTheme_listPopupWindowStyle = 64;
			
			// aapt resource value: 65
			public const int SherlockTheme_activityChooserViewStyle = 65;
			
			// aapt resource value: 66
			public const int SherlockTheme_activatedBackgroundIndicator = 66;
			
			public static int[] SherlockView = new int[] {
					16842970};
			
			// aapt resource value: 0
			public const int SherlockView_android_focusable = 0;
			static Styleable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Styleable()
            {
            }
		}
	}
}
#pragma warning restore 1591
