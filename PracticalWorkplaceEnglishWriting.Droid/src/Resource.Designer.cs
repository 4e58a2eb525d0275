#pragma warning disable 1591

namespace PracticalWorkplaceEnglishWritingEmail.Droid {
	public partial class Resource {
		
		public class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
			
			public const int color_ListSelect = 2130968576;
		}
		
		public class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
			
			public const int circular_delete_grey_20 = 2131034112;
			
			public const int EmailBackground = 2131034113;
			
			public const int ic_menu_add = 2131034114;
			
			public const int ic_menu_home = 2131034115;
			
			public const int ic_menu_share = 2131034116;
			
			public const int mb_ic_arrow_back_black_24dp = 2131034117;
		}
		
		public class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
			
			public const int ALT = 2131165247;
			
			public const int CTRL = 2131165248;
			
			public const int FUNCTION = 2131165249;
			
			public const int META = 2131165250;
			
			public const int SHIFT = 2131165251;
			
			public const int SYM = 2131165252;
			
			public const int aboutLabel = 2131165375;
			
			public const int aboutText = 2131165378;
			
			public const int action0 = 2131165501;
			
			public const int action_bar = 2131165345;
			
			public const int action_bar_activity_content = 2131165186;
			
			public const int action_bar_container = 2131165344;
			
			public const int action_bar_root = 2131165340;
			
			public const int action_bar_spinner = 2131165187;
			
			public const int action_bar_subtitle = 2131165310;
			
			public const int action_bar_title = 2131165309;
			
			public const int action_container = 2131165498;
			
			public const int action_context_bar = 2131165346;
			
			public const int action_divider = 2131165505;
			
			public const int action_image = 2131165499;
			
			public const int action_menu_divider = 2131165188;
			
			public const int action_menu_presenter = 2131165189;
			
			public const int action_mode_bar = 2131165342;
			
			public const int action_mode_bar_stub = 2131165341;
			
			public const int action_mode_close_button = 2131165311;
			
			public const int action_text = 2131165500;
			
			public const int actions = 2131165514;
			
			public const int activity_chooser_view_content = 2131165312;
			
			public const int add = 2131165236;
			
			public const int alertTitle = 2131165331;
			
			public const int all = 2131165290;
			
			public const int always = 2131165253;
			
			public const int async = 2131165304;
			
			public const int auto = 2131165267;
			
			public const int automatic = 2131165223;
			
			public const int background = 2131165412;
			
			public const int backgroundImage = 2131165369;
			
			public const int backgroundView = 2131165517;
			
			public const int barrier = 2131165299;
			
			public const int beginning = 2131165244;
			
			public const int blocking = 2131165305;
			
			public const int bodyEditText = 2131165420;
			
			public const int bodyLayout = 2131165393;
			
			public const int bodyRecycler = 2131165399;
			
			public const int bodyTextView = 2131165373;
			
			public const int bottom = 2131165258;
			
			public const int bottomCloseButton = 2131165521;
			
			public const int bottomtab_navarea = 2131165381;
			
			public const int bottomtab_tabbar = 2131165382;
			
			public const int boxBackgroundView = 2131165361;
			
			public const int boxBackgroundView2 = 2131165362;
			
			public const int boxView = 2131165531;
			
			public const int browser_actions_header_text = 2131165384;
			
			public const int browser_actions_menu_item_icon = 2131165386;
			
			public const int browser_actions_menu_item_text = 2131165387;
			
			public const int browser_actions_menu_items = 2131165385;
			
			public const int browser_actions_menu_view = 2131165383;
			
			public const int btnCancel = 2131165566;
			
			public const int btnOK = 2131165567;
			
			public const int button1 = 2131165414;
			
			public const int button2 = 2131165415;
			
			public const int buttonOk = 2131165568;
			
			public const int buttonPanel = 2131165318;
			
			public const int buttonReset = 2131165569;
			
			public const int cancelButton = 2131165423;
			
			public const int cancel_action = 2131165502;
			
			public const int cellText = 2131165536;
			
			public const int center = 2131165266;
			
			public const int center_horizontal = 2131165271;
			
			public const int center_vertical = 2131165272;
			
			public const int chains = 2131165300;
			
			public const int checkBox = 2131165427;
			
			public const int checkbox = 2131165338;
			
			public const int chronometer = 2131165510;
			
			public const int clip_horizontal = 2131165287;
			
			public const int clip_vertical = 2131165288;
			
			public const int closeButton = 2131165522;
			
			public const int collapseActionView = 2131165254;
			
			public const int composeEmailLabel = 2131165440;
			
			public const int container = 2131165402;
			
			public const int content = 2131165334;
			
			public const int contentPanel = 2131165321;
			
			public const int coordinator = 2131165403;
			
			public const int custom = 2131165328;
			
			public const int customPanel = 2131165327;
			
			public const int dateText = 2131165496;
			
			public const int decor_content_parent = 2131165343;
			
			public const int default_activity_button = 2131165315;
			
			public const int deleteImage = 2131165388;
			
			public const int deleteSubjectImage = 2131165570;
			
			public const int design_bottom_sheet = 2131165405;
			
			public const int design_menu_item_action_area = 2131165410;
			
			public const int design_menu_item_action_area_stub = 2131165409;
			
			public const int design_menu_item_text = 2131165408;
			
			public const int design_navigation_view = 2131165407;
			
			public const int dialogueBox = 2131165413;
			
			public const int dialogueView = 2131165433;
			
			public const int dimensions = 2131165301;
			
			public const int direct = 2131165302;
			
			public const int disableHome = 2131165229;
			
			public const int editText = 2131165422;
			
			public const int edit_query = 2131165347;
			
			public const int emailSeekBar = 2131165571;
			
			public const int emailTone1 = 2131165572;
			
			public const int emailTone2 = 2131165573;
			
			public const int emailTone3 = 2131165574;
			
			public const int emailtone1Image = 2131165544;
			
			public const int emailtone2Image = 2131165546;
			
			public const int emailtone3Image = 2131165545;
			
			public const int end = 2131165245;
			
			public const int end_padder = 2131165516;
			
			public const int englishButton = 2131165425;
			
			public const int enterAlways = 2131165260;
			
			public const int enterAlwaysCollapsed = 2131165261;
			
			public const int enterPhrase = 2131165421;
			
			public const int entryText = 2131165542;
			
			public const int exitUntilCollapsed = 2131165262;
			
			public const int expand_activities_button = 2131165313;
			
			public const int expanded_menu = 2131165337;
			
			public const int fill = 2131165284;
			
			public const int fill_horizontal = 2131165289;
			
			public const int fill_vertical = 2131165273;
			
			public const int filled = 2131165285;
			
			public const int @fixed = 2131165282;
			
			public const int flyoutcontent_appbar = 2131165428;
			
			public const int flyoutcontent_recycler = 2131165429;
			
			public const int foregroundView = 2131165523;
			
			public const int forever = 2131165306;
			
			public const int fromText = 2131165389;
			
			public const int functionListView = 2131165431;
			
			public const int functionText = 2131165430;
			
			public const int ghost_view = 2131165195;
			
			public const int gone = 2131165291;
			
			public const int group_divider = 2131165333;
			
			public const int hardware = 2131165224;
			
			public const int home = 2131165190;
			
			public const int homeAsUp = 2131165230;
			
			public const int icon = 2131165317;
			
			public const int icon_group = 2131165515;
			
			public const int ifRoom = 2131165255;
			
			public const int image = 2131165314;
			
			public const int imageView = 2131165418;
			
			public const int info = 2131165511;
			
			public const int invisible = 2131165292;
			
			public const int italic = 2131165307;
			
			public const int item_touch_helper_previous_elevation = 2131165185;
			
			public const int japaneseButton = 2131165426;
			
			public const int keyTextEdit = 2131165436;
			
			public const int labelText = 2131165575;
			
			public const int labeled = 2131165268;
			
			public const int largeLabel = 2131165401;
			
			public const int leaveBlankText = 2131165533;
			
			public const int left = 2131165274;
			
			public const int line1 = 2131165213;
			
			public const int line3 = 2131165214;
			
			public const int linearLayoutBase = 2131165576;
			
			public const int listMode = 2131165226;
			
			public const int list_header_title = 2131165432;
			
			public const int list_item = 2131165316;
			
			public const int llFillView = 2131165577;
			
			public const int logOutButton = 2131165520;
			
			public const int loginButton = 2131165434;
			
			public const int lottie_layer_name = 2131165184;
			
			public const int main_appbar = 2131165526;
			
			public const int main_scrollview = 2131165529;
			
			public const int main_tablayout = 2131165528;
			
			public const int main_toolbar = 2131165527;
			
			public const int mainDialog = 2131165424;
			
			public const int masked = 2131165555;
			
			public const int media_actions = 2131165504;
			
			public const int menuAbout = 2131165578;
			
			public const int menuHome = 2131165579;
			
			public const int menuSwitchLanguage = 2131165580;
			
			public const int menu_about = 2131165557;
			
			public const int menu_add = 2131165561;
			
			public const int menu_copy = 2131165564;
			
			public const int menu_delete = 2131165563;
			
			public const int menu_home = 2131165556;
			
			public const int menu_savecopy = 2131165562;
			
			public const int menu_share = 2131165560;
			
			public const int menu_sort = 2131165565;
			
			public const int menu_submenu = 2131165559;
			
			public const int menu_switchLanguage = 2131165558;
			
			public const int message = 2131165360;
			
			public const int messageText = 2131165416;
			
			public const int messageTextView = 2131165540;
			
			public const int middle = 2131165246;
			
			public const int mini = 2131165279;
			
			public const int mr_art = 2131165475;
			
			public const int mr_cast_checkbox = 2131165460;
			
			public const int mr_cast_close_button = 2131165453;
			
			public const int mr_cast_group_icon = 2131165448;
			
			public const int mr_cast_group_name = 2131165449;
			
			public const int mr_cast_list = 2131165447;
			
			public const int mr_cast_meta = 2131165452;
			
			public const int mr_cast_meta_art = 2131165454;
			
			public const int mr_cast_meta_subtitle = 2131165456;
			
			public const int mr_cast_meta_title = 2131165455;
			
			public const int mr_cast_route_icon = 2131165458;
			
			public const int mr_cast_route_name = 2131165459;
			
			public const int mr_cast_stop_button = 2131165457;
			
			public const int mr_cast_volume_layout = 2131165461;
			
			public const int mr_cast_volume_slider = 2131165462;
			
			public const int mr_chooser_list = 2131165464;
			
			public const int mr_chooser_route_desc = 2131165467;
			
			public const int mr_chooser_route_icon = 2131165465;
			
			public const int mr_chooser_route_name = 2131165466;
			
			public const int mr_chooser_title = 2131165463;
			
			public const int mr_close = 2131165472;
			
			public const int mr_control_divider = 2131165478;
			
			public const int mr_control_playback_ctrl = 2131165489;
			
			public const int mr_control_subtitle = 2131165492;
			
			public const int mr_control_title = 2131165491;
			
			public const int mr_control_title_container = 2131165490;
			
			public const int mr_custom_control = 2131165473;
			
			public const int mr_default_control = 2131165474;
			
			public const int mr_dialog_area = 2131165469;
			
			public const int mr_dialog_header_name = 2131165484;
			
			public const int mr_expandable_area = 2131165468;
			
			public const int mr_group_expand_collapse = 2131165493;
			
			public const int mr_group_volume_route_name = 2131165450;
			
			public const int mr_group_volume_slider = 2131165451;
			
			public const int mr_media_main_control = 2131165476;
			
			public const int mr_name = 2131165471;
			
			public const int mr_picker_close_button = 2131165485;
			
			public const int mr_picker_list = 2131165486;
			
			public const int mr_picker_route_icon = 2131165487;
			
			public const int mr_picker_route_name = 2131165488;
			
			public const int mr_playback_control = 2131165477;
			
			public const int mr_title_bar = 2131165470;
			
			public const int mr_volume_control = 2131165479;
			
			public const int mr_volume_group_list = 2131165480;
			
			public const int mr_volume_item_icon = 2131165482;
			
			public const int mr_volume_slider = 2131165483;
			
			public const int mtrl_child_content_container = 2131165205;
			
			public const int mtrl_internal_children_alpha_tag = 2131165206;
			
			public const int multiply = 2131165237;
			
			public const int myEmailListView = 2131165497;
			
			public const int myEmailsButton = 2131165445;
			
			public const int myEmailsFrame = 2131165444;
			
			public const int myEmailsLabel = 2131165446;
			
			public const int navigation_header_container = 2131165406;
			
			public const int never = 2131165256;
			
			public const int nextButton = 2131165551;
			
			public const int none = 2131165231;
			
			public const int normal = 2131165227;
			
			public const int notification_background = 2131165513;
			
			public const int notification_main_column = 2131165507;
			
			public const int notification_main_column_container = 2131165506;
			
			public const int okButton = 2131165367;
			
			public const int okButtonImage = 2131165366;
			
			public const int optionText = 2131165495;
			
			public const int options = 2131165494;
			
			public const int optionsRecycler = 2131165535;
			
			public const int optionsRecyclerView = 2131165581;
			
			public const int outline = 2131165286;
			
			public const int outsideLayout = 2131165374;
			
			public const int ownedLottieView = 2131165525;
			
			public const int packed = 2131165297;
			
			public const int parallax = 2131165277;
			
			public const int parent = 2131165293;
			
			public const int parentPanel = 2131165320;
			
			public const int parent_matrix = 2131165196;
			
			public const int percent = 2131165294;
			
			public const int pin = 2131165278;
			
			public const int practicalWorkplaceEnglishLabel = 2131165376;
			
			public const int productKeyLabelTextView = 2131165519;
			
			public const int productListRecyclerView = 2131165518;
			
			public const int productNameTextView = 2131165524;
			
			public const int progressBar = 2131165435;
			
			public const int progress_circular = 2131165191;
			
			public const int progress_horizontal = 2131165192;
			
			public const int radio = 2131165339;
			
			public const int registerButton = 2131165365;
			
			public const int registerButtonImage = 2131165368;
			
			public const int replaceableText = 2131165582;
			
			public const int resetTutorialButton = 2131165380;
			
			public const int restart = 2131165221;
			
			public const int reverse = 2131165222;
			
			public const int right = 2131165275;
			
			public const int right_icon = 2131165512;
			
			public const int right_side = 2131165508;
			
			public const int sampleEmailListView = 2131165530;
			
			public const int sampleEmailsButton = 2131165442;
			
			public const int sampleEmailsFrame = 2131165441;
			
			public const int sampleEmailsLabel = 2131165443;
			
			public const int save_image_matrix = 2131165197;
			
			public const int save_non_transition_alpha = 2131165198;
			
			public const int save_scale_type = 2131165199;
			
			public const int screen = 2131165238;
			
			public const int scroll = 2131165263;
			
			public const int scrollIndicatorDown = 2131165326;
			
			public const int scrollIndicatorUp = 2131165322;
			
			public const int scrollView = 2131165323;
			
			public const int scrollable = 2131165283;
			
			public const int search_badge = 2131165349;
			
			public const int search_bar = 2131165348;
			
			public const int search_button = 2131165350;
			
			public const int search_close_btn = 2131165355;
			
			public const int search_edit_frame = 2131165351;
			
			public const int search_go_btn = 2131165357;
			
			public const int search_mag_icon = 2131165352;
			
			public const int search_plate = 2131165353;
			
			public const int search_src_text = 2131165354;
			
			public const int search_voice_btn = 2131165358;
			
			public const int seekBar = 2131165550;
			
			public const int seekBarLeft = 2131165547;
			
			public const int seekBarMiddle = 2131165548;
			
			public const int seekBarRight = 2131165549;
			
			public const int seekBarTextLeft = 2131165583;
			
			public const int seekBarTextRight = 2131165584;
			
			public const int selectToneLabel = 2131165543;
			
			public const int select_dialog_listview = 2131165359;
			
			public const int selected = 2131165269;
			
			public const int shellcontent_appbar = 2131165537;
			
			public const int shellcontent_scrollview = 2131165539;
			
			public const int shellcontent_toolbar = 2131165538;
			
			public const int shortcut = 2131165335;
			
			public const int showCustom = 2131165232;
			
			public const int showHelpButton = 2131165364;
			
			public const int showHelpButtonImage = 2131165363;
			
			public const int showHome = 2131165233;
			
			public const int showTitle = 2131165234;
			
			public const int shutterstockAttributionText = 2131165379;
			
			public const int sliding_tabs = 2131165541;
			
			public const int smallLabel = 2131165400;
			
			public const int snackbar_action = 2131165207;
			
			public const int snackbar_text = 2131165208;
			
			public const int snap = 2131165264;
			
			public const int snapMargins = 2131165265;
			
			public const int software = 2131165225;
			
			public const int spacer = 2131165319;
			
			public const int split_action_bar = 2131165193;
			
			public const int spread = 2131165295;
			
			public const int spread_inside = 2131165298;
			
			public const int src_atop = 2131165239;
			
			public const int src_in = 2131165240;
			
			public const int src_over = 2131165241;
			
			public const int standard = 2131165303;
			
			public const int start = 2131165276;
			
			public const int status_bar_latest_event_content = 2131165503;
			
			public const int stretch = 2131165281;
			
			public const int subjectDeleteImage = 2131165397;
			
			public const int subjectEditText = 2131165419;
			
			public const int subjectLayout = 2131165391;
			
			public const int subjectText = 2131165396;
			
			public const int subjectTitleText = 2131165392;
			
			public const int submenuarrow = 2131165336;
			
			public const int submitButton = 2131165437;
			
			public const int submit_area = 2131165356;
			
			public const int subtitleTextView = 2131165372;
			
			public const int tabMode = 2131165228;
			
			public const int tag_transition_group = 2131165215;
			
			public const int tag_unhandled_key_event_manager = 2131165216;
			
			public const int tag_unhandled_key_listeners = 2131165217;
			
			public const int tbarActivity = 2131165585;
			
			public const int text = 2131165218;
			
			public const int text2 = 2131165219;
			
			public const int textSpacerNoButtons = 2131165325;
			
			public const int textSpacerNoTitle = 2131165324;
			
			public const int textStart = 2131165280;
			
			public const int textViewAboutText = 2131165586;
			
			public const int textViewShutterstock = 2131165587;
			
			public const int textViewSubSubTitle = 2131165588;
			
			public const int textViewSubTitle = 2131165589;
			
			public const int textViewTitle = 2131165590;
			
			public const int text_input_password_toggle = 2131165411;
			
			public const int textinput_counter = 2131165209;
			
			public const int textinput_error = 2131165210;
			
			public const int textinput_helper_text = 2131165211;
			
			public const int time = 2131165509;
			
			public const int title = 2131165220;
			
			public const int titleDividerNoCustom = 2131165332;
			
			public const int titleImage = 2131165371;
			
			public const int titleText = 2131165417;
			
			public const int titleTextView = 2131165370;
			
			public const int title_template = 2131165330;
			
			public const int toText = 2131165390;
			
			public const int toolbar = 2131165552;
			
			public const int top = 2131165259;
			
			public const int topPanel = 2131165329;
			
			public const int touch_outside = 2131165404;
			
			public const int transition_current_scene = 2131165200;
			
			public const int transition_layout_save = 2131165201;
			
			public const int transition_position = 2131165202;
			
			public const int transition_scene_layoutid_cache = 2131165203;
			
			public const int transition_transform = 2131165204;
			
			public const int txtFunction = 2131165591;
			
			public const int txtFunctionTitle = 2131165592;
			
			public const int txtModified = 2131165593;
			
			public const int txtPhase = 2131165594;
			
			public const int txtSubject = 2131165595;
			
			public const int uniform = 2131165242;
			
			public const int unlabeled = 2131165270;
			
			public const int unspecified = 2131165308;
			
			public const int up = 2131165194;
			
			public const int useLogo = 2131165235;
			
			public const int view = 2131165394;
			
			public const int view2 = 2131165532;
			
			public const int view3 = 2131165395;
			
			public const int view4 = 2131165398;
			
			public const int view6 = 2131165534;
			
			public const int view_offset_helper = 2131165212;
			
			public const int visible = 2131165554;
			
			public const int volume_item_container = 2131165481;
			
			public const int webView = 2131165553;
			
			public const int withText = 2131165257;
			
			public const int wrap = 2131165296;
			
			public const int wrap_content = 2131165243;
			
			public const int writeEmailButton = 2131165596;
			
			public const int writeEmailFrame = 2131165438;
			
			public const int write_email_button = 2131165439;
			
			public const int writingEmailLabel = 2131165377;
		}
		
		public class Integer {
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
			
			public const int abc_config_activityDefaultDur = 2131361796;
			
			public const int abc_config_activityShortDur = 2131361797;
			
			public const int app_bar_elevation_anim_duration = 2131361801;
			
			public const int bottom_sheet_slide_duration = 2131361802;
			
			public const int cancel_button_image_alpha = 2131361798;
			
			public const int config_tooltipAnimTime = 2131361799;
			
			public const int design_snackbar_text_max_lines = 2131361800;
			
			public const int design_tab_indicator_anim_duration_ms = 2131361803;
			
			public const int hide_password_duration = 2131361804;
			
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131361792;
			
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131361793;
			
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131361794;
			
			public const int mr_update_routes_delay_ms = 2131361795;
			
			public const int mtrl_btn_anim_delay_ms = 2131361805;
			
			public const int mtrl_btn_anim_duration_ms = 2131361806;
			
			public const int mtrl_chip_anim_duration = 2131361807;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131361808;
			
			public const int show_password_duration = 2131361809;
			
			public const int status_bar_notification_info_maxnum = 2131361810;
		}
		
		public class Interpolator {
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
			
			public const int mr_fast_out_slow_in = 2131099648;
			
			public const int mr_linear_out_slow_in = 2131099649;
			
			public const int mtrl_fast_out_linear_in = 2131099650;
			
			public const int mtrl_fast_out_slow_in = 2131099651;
			
			public const int mtrl_linear = 2131099652;
			
			public const int mtrl_linear_out_slow_in = 2131099653;
		}
		
		public class Layout {
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_cascading_menu_item_layout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_dialog_title_material = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_expanded_menu_layout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_icon = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_layout = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_radio = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_popup_menu_item_layout = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_content_include = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_screen_toolbar = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_search_view = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int abc_select_dialog_material = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int abc_tooltip = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int About = 2130903068;
			
			// aapt resource value: 0x7f030076
			public const int AboutFragment = 2130903158;
			
			// aapt resource value: 0x7f03001d
			public const int AboutLayout = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int BottomTabLayout = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int browser_actions_context_menu_page = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int browser_actions_context_menu_row = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int compose_email_cell = 2130903073;
			
			// aapt resource value: 0x7f030077
			public const int ComposeCategoryListItem = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int ComposeEmailFragment = 2130903160;
			
			// aapt resource value: 0x7f030022
			public const int ComposeEmailLayout = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int compsoe_email = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int design_bottom_navigation_item = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int design_bottom_sheet_dialog = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int design_layout_snackbar = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int design_layout_snackbar_include = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int design_layout_tab_icon = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int design_layout_tab_text = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int design_menu_item_action_area = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int design_navigation_item = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int design_navigation_item_header = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int design_navigation_item_separator = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int design_navigation_item_subheader = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int design_navigation_menu = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int design_navigation_menu_item = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int design_text_input_password_icon = 2130903089;
			
			// aapt resource value: 0x7f03007b
			public const int dialog_selectPhrasesDialog = 2130903163;
			
			// aapt resource value: 0x7f030032
			public const int DialogueBox = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int DiscreteProgressViewCell = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int EditEmailLayout = 2130903092;
			
			// aapt resource value: 0x7f03007c
			public const int element_choosePhrase = 2130903164;
			
			// aapt resource value: 0x7f030035
			public const int EnterTextPopup = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int FirstRunLayout = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int FlyoutContent = 2130903095;
			
			// aapt resource value: 0x7f03007d
			public const int fragment_enter_text_popup = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int fragment_mainmenu = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int fragment_toneselector = 2130903167;
			
			// aapt resource value: 0x7f030038
			public const int FragmentExtraLayout = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int FuctionListItemLayout = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int FunctionListLayout = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int ImageTextButton = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int LanguageAndTutorialPrompt = 2130903100;
			
			// aapt resource value: 0x7f030080
			public const int list_item_function = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int list_item_my = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int list_item_sample = 2130903170;
			
			// aapt resource value: 0x7f03003d
			public const int ListHeader = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int LoginDialogue = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int main_activity = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int main_menu_layout = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int mr_cast_dialog = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int mr_cast_group_item = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int mr_cast_group_volume_item = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int mr_cast_media_metadata = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int mr_cast_route_item = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int mr_chooser_dialog = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int mr_chooser_list_item = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int mr_controller_material_dialog_b = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int mr_controller_volume_item = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int mr_dialog_header_item = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int mr_picker_dialog = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int mr_picker_route_item = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int mr_playback_control = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int mr_volume_control = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int mtrl_layout_snackbar = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int mtrl_layout_snackbar_include = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int multioption_dialogue = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int multioption_dialogue_cell = 2130903122;
			
			// aapt resource value: 0x7f030079
			public const int MyEmailListFragment = 2130903161;
			
			// aapt resource value: 0x7f030053
			public const int MyEmailListItemLayout = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int MyEmailListLayout = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int notification_action = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int notification_action_tombstone = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int notification_media_action = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int notification_media_cancel_action = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int notification_template_big_media = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int notification_template_big_media_custom = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int notification_template_big_media_narrow = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int notification_template_big_media_narrow_custom = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int notification_template_custom_big = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int notification_template_icon_group = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int notification_template_lines_media = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int notification_template_media = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int notification_template_media_custom = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int notification_template_part_chronometer = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int notification_template_part_time = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int product_registration = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int product_registration_cell = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int RootLayout = 2130903142;
			
			// aapt resource value: 0x7f03007a
			public const int SampleEmailListFragment = 2130903162;
			
			// aapt resource value: 0x7f030067
			public const int SampleEmailListItemLayout = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int SampleEmailListLayout = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int select_dialog_item_material = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int select_dialog_multichoice_material = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int select_dialog_singlechoice_material = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int select_phrase_popup = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int select_phrase_popup_cell = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int ShellContent = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int SimpleLoginFragment = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int support_simple_spinner_dropdown_item = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int Tabbar = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int textentry_dialogue = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int ToneSelectorLayout = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int Toolbar = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int WebViewWindow = 2130903157;
		}
		
		public class Menu {
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
			
			public const int base_menu = 2131689472;
			
			public const int compose_menu = 2131689473;
			
			public const int ComposeEmailMenu = 2131689477;
			
			public const int EditMenu = 2131689474;
			
			public const int EmptyMenu = 2131689475;
			
			public const int MyEmailListMenu = 2131689478;
			
			public const int MyEmailMenu = 2131689476;
			
			public const int PWEAppCompatActivityExtra = 2131689479;
		}
		
		public class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
			
			public const int SwitchLanguage = 2131296334;
			
			public const int abc_action_bar_home_description = 2131296280;
			
			public const int abc_action_bar_up_description = 2131296281;
			
			public const int abc_action_menu_overflow_description = 2131296282;
			
			public const int abc_action_mode_done = 2131296283;
			
			public const int abc_activity_chooser_view_see_all = 2131296284;
			
			public const int abc_activitychooserview_choose_application = 2131296285;
			
			public const int abc_capital_off = 2131296286;
			
			public const int abc_capital_on = 2131296287;
			
			public const int abc_font_family_body_1_material = 2131296308;
			
			public const int abc_font_family_body_2_material = 2131296309;
			
			public const int abc_font_family_button_material = 2131296310;
			
			public const int abc_font_family_caption_material = 2131296311;
			
			public const int abc_font_family_display_1_material = 2131296312;
			
			public const int abc_font_family_display_2_material = 2131296313;
			
			public const int abc_font_family_display_3_material = 2131296314;
			
			public const int abc_font_family_display_4_material = 2131296315;
			
			public const int abc_font_family_headline_material = 2131296316;
			
			public const int abc_font_family_menu_material = 2131296317;
			
			public const int abc_font_family_subhead_material = 2131296318;
			
			public const int abc_font_family_title_material = 2131296319;
			
			public const int abc_menu_alt_shortcut_label = 2131296288;
			
			public const int abc_menu_ctrl_shortcut_label = 2131296289;
			
			public const int abc_menu_delete_shortcut_label = 2131296290;
			
			public const int abc_menu_enter_shortcut_label = 2131296291;
			
			public const int abc_menu_function_shortcut_label = 2131296292;
			
			public const int abc_menu_meta_shortcut_label = 2131296293;
			
			public const int abc_menu_shift_shortcut_label = 2131296294;
			
			public const int abc_menu_space_shortcut_label = 2131296295;
			
			public const int abc_menu_sym_shortcut_label = 2131296296;
			
			public const int abc_prepend_shortcut_label = 2131296297;
			
			public const int abc_search_hint = 2131296298;
			
			public const int abc_searchview_description_clear = 2131296299;
			
			public const int abc_searchview_description_query = 2131296300;
			
			public const int abc_searchview_description_search = 2131296301;
			
			public const int abc_searchview_description_submit = 2131296302;
			
			public const int abc_searchview_description_voice = 2131296303;
			
			public const int abc_shareactionprovider_share_with = 2131296304;
			
			public const int abc_shareactionprovider_share_with_application = 2131296305;
			
			public const int abc_toolbar_collapse_description = 2131296306;
			
			public const int appbar_scrolling_view_behavior = 2131296320;
			
			public const int bottom_sheet_behavior = 2131296321;
			
			public const int character_counter_content_description = 2131296322;
			
			public const int character_counter_pattern = 2131296323;
			
			public const int fab_transformation_scrim_behavior = 2131296324;
			
			public const int fab_transformation_sheet_behavior = 2131296325;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131296326;
			
			public const int mr_button_content_description = 2131296256;
			
			public const int mr_cast_button_connected = 2131296257;
			
			public const int mr_cast_button_connecting = 2131296258;
			
			public const int mr_cast_button_disconnected = 2131296259;
			
			public const int mr_cast_dialog_title_view_placeholder = 2131296277;
			
			public const int mr_chooser_searching = 2131296260;
			
			public const int mr_chooser_title = 2131296261;
			
			public const int mr_controller_album_art = 2131296262;
			
			public const int mr_controller_casting_screen = 2131296263;
			
			public const int mr_controller_close_description = 2131296264;
			
			public const int mr_controller_collapse_group = 2131296265;
			
			public const int mr_controller_disconnect = 2131296266;
			
			public const int mr_controller_expand_group = 2131296267;
			
			public const int mr_controller_no_info_available = 2131296268;
			
			public const int mr_controller_no_media_selected = 2131296269;
			
			public const int mr_controller_pause = 2131296270;
			
			public const int mr_controller_play = 2131296271;
			
			public const int mr_controller_stop = 2131296272;
			
			public const int mr_controller_stop_casting = 2131296273;
			
			public const int mr_controller_volume_slider = 2131296274;
			
			public const int mr_dialog_device_header = 2131296278;
			
			public const int mr_dialog_route_header = 2131296279;
			
			public const int mr_system_route_name = 2131296275;
			
			public const int mr_user_route_category_name = 2131296276;
			
			public const int mtrl_chip_close_icon_content_description = 2131296327;
			
			public const int password_toggle_content_description = 2131296328;
			
			public const int path_password_eye = 2131296329;
			
			public const int path_password_eye_mask_strike_through = 2131296330;
			
			public const int path_password_eye_mask_visible = 2131296331;
			
			public const int path_password_strike_through = 2131296332;
			
			public const int search_menu_title = 2131296307;
			
			public const int status_bar_notification_info_overflow = 2131296333;
		}
	}
}
#pragma warning restore 1591
