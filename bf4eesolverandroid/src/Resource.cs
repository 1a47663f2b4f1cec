#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("bf4eesolverandroid.Resource", IsApplication = true)]

namespace bf4eesolverandroid
{
	/// <summary>
	/// The attribute marks this class as produced by the Android build, so hand edits here are
	/// overwritten on the next resource build. Change the resource files instead, and the ids and
	/// the copy list below are regenerated from them.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		/// <summary>
		/// Any first use of Resource asks the runtime's ResourceIdManager to run UpdateIdValues.
		/// That way the library id fields are set before code reads an id through this class.
		/// </summary>
		static Resource()
		{
			// ResourceIdManager finds this assembly's Resource type and calls its UpdateIdValues
			// once. Repeated calls from the nested classes' static constructors do not copy the
			// values again.
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		/// <summary>
		/// Copies the ids that this app's resource build assigned into the library's own Resource
		/// fields. The library was compiled against its own ids, which need not match the numbers
		/// in this package. Once this runs, its layouts, strings and styles resolve to the
		/// resources packaged here. Every field on the right must exist in the nested classes
		/// below, so removing one of these resources from the app stops the build.
		/// </summary>
		public static void UpdateIdValues()
		{
			// Colour ids come first, one line per library colour. Each is a plain int assignment,
			// so the order of lines does not matter for correctness. Only the complete set
			// matters.
			global::HockeyApp.Resource.Color.hockeyapp_background_header = global::bf4eesolverandroid.Resource.Color.hockeyapp_background_header;
			global::HockeyApp.Resource.Color.hockeyapp_background_light = global::bf4eesolverandroid.Resource.Color.hockeyapp_background_light;
			global::HockeyApp.Resource.Color.hockeyapp_background_white = global::bf4eesolverandroid.Resource.Color.hockeyapp_background_white;
			global::HockeyApp.Resource.Color.hockeyapp_button_background = global::bf4eesolverandroid.Resource.Color.hockeyapp_button_background;
			global::HockeyApp.Resource.Color.hockeyapp_button_background_pressed = global::bf4eesolverandroid.Resource.Color.hockeyapp_button_background_pressed;
			global::HockeyApp.Resource.Color.hockeyapp_button_background_selected = global::bf4eesolverandroid.Resource.Color.hockeyapp_button_background_selected;
			global::HockeyApp.Resource.Color.hockeyapp_text_black = global::bf4eesolverandroid.Resource.Color.hockeyapp_text_black;
			global::HockeyApp.Resource.Color.hockeyapp_text_light = global::bf4eesolverandroid.Resource.Color.hockeyapp_text_light;
			global::HockeyApp.Resource.Color.hockeyapp_text_normal = global::bf4eesolverandroid.Resource.Color.hockeyapp_text_normal;
			global::HockeyApp.Resource.Color.hockeyapp_text_white = global::bf4eesolverandroid.Resource.Color.hockeyapp_text_white;
			// The library has only one drawable, and the app's own drawables are not copied. Only
			// names the library declares appear on the left side.
			global::HockeyApp.Resource.Drawable.hockeyapp_btn_background = global::bf4eesolverandroid.Resource.Drawable.hockeyapp_btn_background;
			// View ids used inside the library's layouts. A view looked up with a stale library id
			// would come back empty, so each of these must carry the value from Resource.Id below.
			global::HockeyApp.Resource.Id.button_add_response = global::bf4eesolverandroid.Resource.Id.button_add_response;
			global::HockeyApp.Resource.Id.button_attachment = global::bf4eesolverandroid.Resource.Id.button_attachment;
			global::HockeyApp.Resource.Id.button_login = global::bf4eesolverandroid.Resource.Id.button_login;
			global::HockeyApp.Resource.Id.button_refresh = global::bf4eesolverandroid.Resource.Id.button_refresh;
			global::HockeyApp.Resource.Id.button_send = global::bf4eesolverandroid.Resource.Id.button_send;
			global::HockeyApp.Resource.Id.button_update = global::bf4eesolverandroid.Resource.Id.button_update;
			global::HockeyApp.Resource.Id.input_email = global::bf4eesolverandroid.Resource.Id.input_email;
			global::HockeyApp.Resource.Id.input_message = global::bf4eesolverandroid.Resource.Id.input_message;
			global::HockeyApp.Resource.Id.input_name = global::bf4eesolverandroid.Resource.Id.input_name;
			global::HockeyApp.Resource.Id.input_password = global::bf4eesolverandroid.Resource.Id.input_password;
			global::HockeyApp.Resource.Id.input_subject = global::bf4eesolverandroid.Resource.Id.input_subject;
			global::HockeyApp.Resource.Id.label_author = global::bf4eesolverandroid.Resource.Id.label_author;
			global::HockeyApp.Resource.Id.label_date = global::bf4eesolverandroid.Resource.Id.label_date;
			global::HockeyApp.Resource.Id.label_last_updated = global::bf4eesolverandroid.Resource.Id.label_last_updated;
			global::HockeyApp.Resource.Id.label_message = global::bf4eesolverandroid.Resource.Id.label_message;
			global::HockeyApp.Resource.Id.label_text = global::bf4eesolverandroid.Resource.Id.label_text;
			global::HockeyApp.Resource.Id.label_title = global::bf4eesolverandroid.Resource.Id.label_title;
			global::HockeyApp.Resource.Id.label_version = global::bf4eesolverandroid.Resource.Id.label_version;
			global::HockeyApp.Resource.Id.list_attachments = global::bf4eesolverandroid.Resource.Id.list_attachments;
			global::HockeyApp.Resource.Id.list_feedback_messages = global::bf4eesolverandroid.Resource.Id.list_feedback_messages;
			global::HockeyApp.Resource.Id.text_headline = global::bf4eesolverandroid.Resource.Id.text_headline;
			global::HockeyApp.Resource.Id.view_header = global::bf4eesolverandroid.Resource.Id.view_header;
			global::HockeyApp.Resource.Id.web_update_details = global::bf4eesolverandroid.Resource.Id.web_update_details;
			global::HockeyApp.Resource.Id.wrapper_attachments = global::bf4eesolverandroid.Resource.Id.wrapper_attachments;
			global::HockeyApp.Resource.Id.wrapper_feedback = global::bf4eesolverandroid.Resource.Id.wrapper_feedback;
			global::HockeyApp.Resource.Id.wrapper_feedback_scroll = global::bf4eesolverandroid.Resource.Id.wrapper_feedback_scroll;
			global::HockeyApp.Resource.Id.wrapper_messages = global::bf4eesolverandroid.Resource.Id.wrapper_messages;
			global::HockeyApp.Resource.Id.wrapper_messages_buttons = global::bf4eesolverandroid.Resource.Id.wrapper_messages_buttons;
			// The library's layouts are inflated by id, so these must match the layout entries
			// that this package's build produced.
			global::HockeyApp.Resource.Layout.hockeyapp_activity_expiry_info = global::bf4eesolverandroid.Resource.Layout.hockeyapp_activity_expiry_info;
			global::HockeyApp.Resource.Layout.hockeyapp_activity_feedback = global::bf4eesolverandroid.Resource.Layout.hockeyapp_activity_feedback;
			global::HockeyApp.Resource.Layout.hockeyapp_activity_login = global::bf4eesolverandroid.Resource.Layout.hockeyapp_activity_login;
			global::HockeyApp.Resource.Layout.hockeyapp_activity_update = global::bf4eesolverandroid.Resource.Layout.hockeyapp_activity_update;
			global::HockeyApp.Resource.Layout.hockeyapp_fragment_update = global::bf4eesolverandroid.Resource.Layout.hockeyapp_fragment_update;
			global::HockeyApp.Resource.Layout.hockeyapp_view_feedback_message = global::bf4eesolverandroid.Resource.Layout.hockeyapp_view_feedback_message;
			// The library's dialog, toast and label strings, copied one by one. A string left out
			// here would keep the library's own id and could resolve to an unrelated string of
			// this app.
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_app_name_fallback = global::bf4eesolverandroid.Resource.String.hockeyapp_crash_dialog_app_name_fallback;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_message = global::bf4eesolverandroid.Resource.String.hockeyapp_crash_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_negative_button = global::bf4eesolverandroid.Resource.String.hockeyapp_crash_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_neutral_button = global::bf4eesolverandroid.Resource.String.hockeyapp_crash_dialog_neutral_button;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_positive_button = global::bf4eesolverandroid.Resource.String.hockeyapp_crash_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_title = global::bf4eesolverandroid.Resource.String.hockeyapp_crash_dialog_title;
			global::HockeyApp.Resource.String.hockeyapp_dialog_error_message = global::bf4eesolverandroid.Resource.String.hockeyapp_dialog_error_message;
			global::HockeyApp.Resource.String.hockeyapp_dialog_error_title = global::bf4eesolverandroid.Resource.String.hockeyapp_dialog_error_title;
			global::HockeyApp.Resource.String.hockeyapp_dialog_negative_button = global::bf4eesolverandroid.Resource.String.hockeyapp_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_dialog_positive_button = global::bf4eesolverandroid.Resource.String.hockeyapp_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_message = global::bf4eesolverandroid.Resource.String.hockeyapp_download_failed_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_negative_button = global::bf4eesolverandroid.Resource.String.hockeyapp_download_failed_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_positive_button = global::bf4eesolverandroid.Resource.String.hockeyapp_download_failed_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_title = global::bf4eesolverandroid.Resource.String.hockeyapp_download_failed_dialog_title;
			global::HockeyApp.Resource.String.hockeyapp_error_no_network_message = global::bf4eesolverandroid.Resource.String.hockeyapp_error_no_network_message;
			global::HockeyApp.Resource.String.hockeyapp_expiry_info_text = global::bf4eesolverandroid.Resource.String.hockeyapp_expiry_info_text;
			global::HockeyApp.Resource.String.hockeyapp_expiry_info_title = global::bf4eesolverandroid.Resource.String.hockeyapp_expiry_info_title;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attach_file = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_attach_file;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attach_picture = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_attach_picture;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attachment_button_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_attachment_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attachment_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_attachment_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attachment_loading = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_attachment_loading;
			global::HockeyApp.Resource.String.hockeyapp_feedback_email_hint = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_email_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_email_hint_required = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_email_hint_required;
			global::HockeyApp.Resource.String.hockeyapp_feedback_failed_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_failed_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_failed_title = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_failed_title;
			global::HockeyApp.Resource.String.hockeyapp_feedback_fetching_feedback_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_fetching_feedback_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_generic_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_generic_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_last_updated_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_last_updated_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_max_attachments_allowed = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_max_attachments_allowed;
			global::HockeyApp.Resource.String.hockeyapp_feedback_message_hint = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_message_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_message_hint_required = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_message_hint_required;
			global::HockeyApp.Resource.String.hockeyapp_feedback_name_hint = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_name_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_name_hint_required = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_name_hint_required;
			global::HockeyApp.Resource.String.hockeyapp_feedback_refresh_button_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_refresh_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_response_button_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_response_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_select_file = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_select_file;
			global::HockeyApp.Resource.String.hockeyapp_feedback_select_picture = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_select_picture;
			global::HockeyApp.Resource.String.hockeyapp_feedback_send_button_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_send_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_send_generic_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_send_generic_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_send_network_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_send_network_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_sending_feedback_text = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_sending_feedback_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_subject_hint = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_subject_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_subject_hint_required = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_subject_hint_required;
			global::HockeyApp.Resource.String.hockeyapp_feedback_title = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_title;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_email_empty = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_validate_email_empty;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_email_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_validate_email_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_name_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_validate_name_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_subject_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_validate_subject_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_text_error = global::bf4eesolverandroid.Resource.String.hockeyapp_feedback_validate_text_error;
			global::HockeyApp.Resource.String.hockeyapp_login_email_hint = global::bf4eesolverandroid.Resource.String.hockeyapp_login_email_hint;
			global::HockeyApp.Resource.String.hockeyapp_login_email_hint_required = global::bf4eesolverandroid.Resource.String.hockeyapp_login_email_hint_required;
			global::HockeyApp.Resource.String.hockeyapp_login_headline_text = global::bf4eesolverandroid.Resource.String.hockeyapp_login_headline_text;
			global::HockeyApp.Resource.String.hockeyapp_login_headline_text_email_only = global::bf4eesolverandroid.Resource.String.hockeyapp_login_headline_text_email_only;
			global::HockeyApp.Resource.String.hockeyapp_login_login_button_text = global::bf4eesolverandroid.Resource.String.hockeyapp_login_login_button_text;
			global::HockeyApp.Resource.String.hockeyapp_login_missing_credentials_toast = global::bf4eesolverandroid.Resource.String.hockeyapp_login_missing_credentials_toast;
			global::HockeyApp.Resource.String.hockeyapp_login_password_hint = global::bf4eesolverandroid.Resource.String.hockeyapp_login_password_hint;
			global::HockeyApp.Resource.String.hockeyapp_login_password_hint_required = global::bf4eesolverandroid.Resource.String.hockeyapp_login_password_hint_required;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_message = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_negative_button = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_neutral_button = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_dialog_neutral_button;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_positive_button = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_paint_indicator_toast = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_indicator_toast;
			global::HockeyApp.Resource.String.hockeyapp_paint_menu_clear = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_menu_clear;
			global::HockeyApp.Resource.String.hockeyapp_paint_menu_save = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_menu_save;
			global::HockeyApp.Resource.String.hockeyapp_paint_menu_undo = global::bf4eesolverandroid.Resource.String.hockeyapp_paint_menu_undo;
			global::HockeyApp.Resource.String.hockeyapp_permission_dialog_negative_button = global::bf4eesolverandroid.Resource.String.hockeyapp_permission_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_permission_dialog_positive_button = global::bf4eesolverandroid.Resource.String.hockeyapp_permission_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_permission_update_message = global::bf4eesolverandroid.Resource.String.hockeyapp_permission_update_message;
			global::HockeyApp.Resource.String.hockeyapp_permission_update_title = global::bf4eesolverandroid.Resource.String.hockeyapp_permission_update_title;
			global::HockeyApp.Resource.String.hockeyapp_update_button = global::bf4eesolverandroid.Resource.String.hockeyapp_update_button;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_message = global::bf4eesolverandroid.Resource.String.hockeyapp_update_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_negative_button = global::bf4eesolverandroid.Resource.String.hockeyapp_update_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_positive_button = global::bf4eesolverandroid.Resource.String.hockeyapp_update_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_title = global::bf4eesolverandroid.Resource.String.hockeyapp_update_dialog_title;
			global::HockeyApp.Resource.String.hockeyapp_update_mandatory_toast = global::bf4eesolverandroid.Resource.String.hockeyapp_update_mandatory_toast;
			global::HockeyApp.Resource.String.hockeyapp_update_version_details_label = global::bf4eesolverandroid.Resource.String.hockeyapp_update_version_details_label;
			// library_name is shared with the library and is kept in the copy list like the other
			// strings.
			global::HockeyApp.Resource.String.library_name = global::bf4eesolverandroid.Resource.String.library_name;
			// Styles close the copy list. The app's own styles, button_text and Theme_Splash, are
			// not copied because the library does not declare them.
			global::HockeyApp.Resource.Style.HockeyApp_ButtonStyle = global::bf4eesolverandroid.Resource.Style.HockeyApp_ButtonStyle;
			global::HockeyApp.Resource.Style.HockeyApp_EditTextStyle = global::bf4eesolverandroid.Resource.Style.HockeyApp_EditTextStyle;
			global::HockeyApp.Resource.Style.HockeyApp_SingleLineInputStyle = global::bf4eesolverandroid.Resource.Style.HockeyApp_SingleLineInputStyle;
		}
		
		/// <summary>
		/// Attribute ids declared by this package. Each value splits into package, type and entry.
		/// For example, 2130771968 is 0x7F010000: package 0x7F, type 0x01, entry 0. The entries run
		/// from 0 to 13 with no gaps, but the fields are not listed in numeric order.
		/// </summary>
		public class Attribute
		{
			
			// aapt resource value: 2130771972
			public const int alignmentMode = 2130771972;
			
			// aapt resource value: 2130771970
			public const int columnCount = 2130771970;
			
			// aapt resource value: 2130771974
			public const int columnOrderPreserved = 2130771974;
			
			// aapt resource value: 2130771968
			public const int orientation = 2130771968;
			
			// aapt resource value: 2130771969
			public const int rowCount = 2130771969;
			
			// aapt resource value: 2130771973
			public const int rowOrderPreserved = 2130771973;
			
			// aapt resource value: 2130771971
			public const int useDefaultMargins = 2130771971;
			
			// aapt resource value: 2130771981
			public const int layout_gravity = 2130771981;
			
			// aapt resource value: 2130771979
			public const int layout_columnSpan = 2130771979;
			
			// aapt resource value: 2130771975
			public const int layout_row = 2130771975;
			
			// aapt resource value: 2130771976
			public const int layout_rowSpan = 2130771976;
			
			// aapt resource value: 2130771977
			public const int layout_rowWeight = 2130771977;
			
			// aapt resource value: 2130771978
			public const int layout_column = 2130771978;
			
			// aapt resource value: 2130771980
			public const int layout_columnWeight = 2130771980;
			
			/// <summary>
			/// This static constructor and its copies in the sibling classes make sure the update
			/// runs whichever nested class is touched first. Reading a const field alone may not
			/// run it, because the compiler inlines constants.
			/// </summary>
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor stops instances from being created. The class only groups
			/// constants.
			/// </summary>
			private Attribute()
			{
			}
		}
		
		/// <summary>
		/// Colour ids use type byte 0x07: 2131165184 is 0x7F070000. The hockeyapp_ entries take
		/// entries 0 to 9, and the app's own colours follow from entry 10 (splash_background,
		/// 2131165194).
		/// </summary>
		public class Color
		{
			
			// aapt resource value: 2131165184
			public const int hockeyapp_background_header = 2131165184;
			
			// aapt resource value: 2131165185
			public const int hockeyapp_background_light = 2131165185;
			
			// aapt resource value: 2131165186
			public const int hockeyapp_background_white = 2131165186;
			
			// aapt resource value: 2131165187
			public const int hockeyapp_button_background = 2131165187;
			
			// aapt resource value: 2131165188
			public const int hockeyapp_button_background_pressed = 2131165188;
			
			// aapt resource value: 2131165189
			public const int hockeyapp_button_background_selected = 2131165189;
			
			// aapt resource value: 2131165190
			public const int hockeyapp_text_black = 2131165190;
			
			// aapt resource value: 2131165191
			public const int hockeyapp_text_light = 2131165191;
			
			// aapt resource value: 2131165192
			public const int hockeyapp_text_normal = 2131165192;
			
			// aapt resource value: 2131165193
			public const int hockeyapp_text_white = 2131165193;
			
			// aapt resource value: 2131165194
			public const int splash_background = 2131165194;
			
			// aapt resource value: 2131165195
			public const int textView_background = 2131165195;
			
			// aapt resource value: 2131165196
			public const int red = 2131165196;
			
			// aapt resource value: 2131165197
			public const int light_green = 2131165197;
			
			// aapt resource value: 2131165198
			public const int textView_foreground = 2131165198;
			
			/// <summary>
			/// Runs the same once-only id update if Color is the first nested class used.
			/// </summary>
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private Color()
			{
			}
		}
		
		/// <summary>
		/// A single dimension, default_gap, with type byte 0x04: 2130968576 is 0x7F040000.
		/// </summary>
		public class Dimension
		{
			
			// aapt resource value: 2130968576
			public const int default_gap = 2130968576;
			
			/// <summary>
			/// Runs the same once-only id update if Dimension is the first nested class used.
			/// </summary>
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private Dimension()
			{
			}
		}
		
		/// <summary>
		/// Drawable ids use type 0x02, numbered alphabetically without regard to case. For example,
		/// action_button is entry 0 and AndroidIcon is entry 1. The splash activity's Icon
		/// attribute refers to AndroidIcon by name, not by this number.
		/// </summary>
		public class Drawable
		{
			
			// aapt resource value: 2130837504
			public const int action_button = 2130837504;
			
			// aapt resource value: 2130837505
			public const int AndroidIcon = 2130837505;
			
			// aapt resource value: 2130837506
			public const int AndroidSplash = 2130837506;
			
			// aapt resource value: 2130837507
			public const int Compass = 2130837507;
			
			// aapt resource value: 2130837508
			public const int hockeyapp_btn_background = 2130837508;
			
			// aapt resource value: 2130837509
			public const int LanternButtonSelected = 2130837509;
			
			// aapt resource value: 2130837510
			public const int LanternButtonNonSelected = 2130837510;
			
			/// <summary>
			/// Runs the same once-only id update if Drawable is the first nested class used.
			/// </summary>
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private Drawable()
			{
			}
		}
		
		/// <summary>
		/// View ids use type 0x08. Fields are listed in the name order of their older names, so
		/// ActivityLanternLayoutButton10 sits after ActivityLanternLayoutButton1 even though its
		/// value is larger. The numbered buttons run from 2131230780 (ActivityLanternLayoutButton1)
		/// to 2131230799 (ActivityLanternLayoutButton20) with no gaps. Gravity and alignment names such as center, left and
		/// fill are also ids here because GridLayout's attribute values are declared as enum or
		/// flag entries.
		/// </summary>
		public class Id
		{
			
			// aapt resource value: 2131230722
			public const int alignBounds = 2131230722;
			
			// aapt resource value: 2131230723
			public const int alignMargins = 2131230723;
			
			// aapt resource value: 2131230724
			public const int bottom = 2131230724;
			
			// aapt resource value: 2131230780
			public const int ActivityLanternLayoutButton1 = 2131230780;
			
			// aapt resource value: 2131230789
			public const int ActivityLanternLayoutButton10 = 2131230789;
			
			// aapt resource value: 2131230790
			public const int ActivityLanternLayoutButton11 = 2131230790;
			
			// aapt resource value: 2131230791
			public const int ActivityLanternLayoutButton12 = 2131230791;
			
			// aapt resource value: 2131230792
			public const int ActivityLanternLayoutButton13 = 2131230792;
			
			// aapt resource value: 2131230793
			public const int ActivityLanternLayoutButton14 = 2131230793;
			
			// aapt resource value: 2131230794
			public const int ActivityLanternLayoutButton15 = 2131230794;
			
			// aapt resource value: 2131230795
			public const int ActivityLanternLayoutButton16 = 2131230795;
			
			// aapt resource value: 2131230796
			public const int ActivityLanternLayoutButton17 = 2131230796;
			
			// aapt resource value: 2131230797
			public const int ActivityLanternLayoutButton18 = 2131230797;
			
			// aapt resource value: 2131230798
			public const int ActivityLanternLayoutButton19 = 2131230798;
			
			// aapt resource value: 2131230781
			public const int ActivityLanternLayoutButton2 = 2131230781;
			
			// aapt resource value: 2131230799
			public const int ActivityLanternLayoutButton20 = 2131230799;
			
			// aapt resource value: 2131230782
			public const int ActivityLanternLayoutButton3 = 2131230782;
			
			// aapt resource value: 2131230783
			public const int ActivityLanternLayoutButton4 = 2131230783;
			
			// aapt resource value: 2131230784
			public const int ActivityLanternLayoutButton5 = 2131230784;
			
			// aapt resource value: 2131230785
			public const int ActivityLanternLayoutButton6 = 2131230785;
			
			// aapt resource value: 2131230786
			public const int ActivityLanternLayoutButton7 = 2131230786;
			
			// aapt resource value: 2131230787
			public const int ActivityLanternLayoutButton8 = 2131230787;
			
			// aapt resource value: 2131230788
			public const int ActivityLanternLayoutButton9 = 2131230788;
			
			// aapt resource value: 2131230746
			public const int buttonCalibrate = 2131230746;
			
			// aapt resource value: 2131230802
			public const int ActivityLanternLayoutButtonCancel = 2131230802;
			
			// aapt resource value: 2131230833
			public const int MainButtonDebug = 2131230833;
			
			// aapt resource value: 2131230831
			public const int MainButtonDecode = 2131230831;
			
			// aapt resource value: 2131230841
			public const int AdapterListViewSavedCodesButtonDelete = 2131230841;
			
			// aapt resource value: 2131230815
			public const int MainButtonFurnace = 2131230815;
			
			// aapt resource value: 2131230830
			public const int MainButtonHelp = 2131230830;
			
			// aapt resource value: 2131230807
			public const int MainButtonInitialState = 2131230807;
			
			// aapt resource value: 2131230801
			public const int ActivityLanternLayoutButtonOk = 2131230801;
			
			// aapt resource value: 2131230818
			public const int MainButtonPier = 2131230818;
			
			// aapt resource value: 2131230829
			public const int MainButtonReset = 2131230829;
			
			// aapt resource value: 2131230824
			public const int MainButtonRock = 2131230824;
			
			// aapt resource value: 2131230747
			public const int buttonSave = 2131230747;
			
			// aapt resource value: 2131230810
			public const int MainButtonShrine = 2131230810;
			
			// aapt resource value: 2131230828
			public const int MainButtonSolve = 2131230828;
			
			// aapt resource value: 2131230745
			public const int buttonDecode = 2131230745;
			
			// aapt resource value: 2131230827
			public const int MainButtonTemple = 2131230827;
			
			// aapt resource value: 2131230813
			public const int MainButtonTree = 2131230813;
			
			// aapt resource value: 2131230832
			public const int MainButtonSavedCodes = 2131230832;
			
			// aapt resource value: 2131230821
			public const int MainButtonWater = 2131230821;
			
			// aapt resource value: 2131230763
			public const int button_add_response = 2131230763;
			
			// aapt resource value: 2131230758
			public const int button_attachment = 2131230758;
			
			// aapt resource value: 2131230768
			public const int button_login = 2131230768;
			
			// aapt resource value: 2131230764
			public const int button_refresh = 2131230764;
			
			// aapt resource value: 2131230759
			public const int button_send = 2131230759;
			
			// aapt resource value: 2131230772
			public const int button_update = 2131230772;
			
			// aapt resource value: 2131230725
			public const int center = 2131230725;
			
			// aapt resource value: 2131230726
			public const int center_horizontal = 2131230726;
			
			// aapt resource value: 2131230727
			public const int center_vertical = 2131230727;
			
			// aapt resource value: 2131230728
			public const int clip_horizontal = 2131230728;
			
			// aapt resource value: 2131230729
			public const int clip_vertical = 2131230729;
			
			// aapt resource value: 2131230814
			public const int MainTextBoxFurnace = 2131230814;
			
			// aapt resource value: 2131230806
			public const int MainTextBoxInitialState = 2131230806;
			
			// aapt resource value: 2131230817
			public const int MainTextBoxPier = 2131230817;
			
			// aapt resource value: 2131230836
			public const int editTextSaveCameraPlayerName = 2131230836;
			
			// aapt resource value: 2131230823
			public const int MainTextBoxRock = 2131230823;
			
			// aapt resource value: 2131230809
			public const int MainTextBoxShrine = 2131230809;
			
			// aapt resource value: 2131230826
			public const int MainTextBoxTemple = 2131230826;
			
			// aapt resource value: 2131230812
			public const int MainTextBoxTree = 2131230812;
			
			// aapt resource value: 2131230820
			public const int MainTextBoxWater = 2131230820;
			
			// aapt resource value: 2131230730
			public const int end = 2131230730;
			
			// aapt resource value: 2131230731
			public const int fill = 2131230731;
			
			// aapt resource value: 2131230732
			public const int fill_horizontal = 2131230732;
			
			// aapt resource value: 2131230733
			public const int fill_vertical = 2131230733;
			
			// aapt resource value: 2131230738
			public const int frameLayout1 = 2131230738;
			
			// aapt resource value: 2131230778
			public const int gridLayout1 = 2131230778;
			
			// aapt resource value: 2131230834
			public const int gridLayoutSaveCodeDialog = 2131230834;
			
			// aapt resource value: 2131230720
			public const int horizontal = 2131230720;
			
			// aapt resource value: 2131230844
			public const int imageView1 = 2131230844;
			
			// aapt resource value: 2131230800
			public const int imageViewCompass = 2131230800;
			
			// aapt resource value: 2131230754
			public const int input_email = 2131230754;
			
			// aapt resource value: 2131230756
			public const int input_message = 2131230756;
			
			// aapt resource value: 2131230753
			public const int input_name = 2131230753;
			
			// aapt resource value: 2131230767
			public const int input_password = 2131230767;
			
			// aapt resource value: 2131230755
			public const int input_subject = 2131230755;
			
			// aapt resource value: 2131230774
			public const int label_author = 2131230774;
			
			// aapt resource value: 2131230775
			public const int label_date = 2131230775;
			
			// aapt resource value: 2131230761
			public const int label_last_updated = 2131230761;
			
			// aapt resource value: 2131230750
			public const int label_message = 2131230750;
			
			// aapt resource value: 2131230776
			public const int label_text = 2131230776;
			
			// aapt resource value: 2131230770
			public const int label_title = 2131230770;
			
			// aapt resource value: 2131230771
			public const int label_version = 2131230771;
			
			// aapt resource value: 2131230734
			public const int left = 2131230734;
			
			// aapt resource value: 2131230842
			public const int ActivitySavedCodesListView = 2131230842;
			
			// aapt resource value: 2131230777
			public const int list_attachments = 2131230777;
			
			// aapt resource value: 2131230765
			public const int list_feedback_messages = 2131230765;
			
			// aapt resource value: 2131230735
			public const int right = 2131230735;
			
			// aapt resource value: 2131230748
			public const int scrollViewDebug = 2131230748;
			
			// aapt resource value: 2131230803
			public const int MainScrollView = 2131230803;
			
			// aapt resource value: 2131230736
			public const int start = 2131230736;
			
			// aapt resource value: 2131230740
			public const int detectionView = 2131230740;
			
			// aapt resource value: 2131230744
			public const int tableLayoutCameraMain = 2131230744;
			
			// aapt resource value: 2131230804
			public const int tableLayoutMain = 2131230804;
			
			// aapt resource value: 2131230742
			public const int textView = 2131230742;
			
			// aapt resource value: 2131230779
			public const int ActivityLanternLayoutLabelLocationName = 2131230779;
			
			// aapt resource value: 2131230743
			public const int AdapterListViewSavedCodesTextViewCode = 2131230743;
			
			// aapt resource value: 2131230840
			public const int AdapterListViewSavedCodesTextViewDateTime = 2131230840;
			
			// aapt resource value: 2131230749
			public const int textViewDebug = 2131230749;
			
			// aapt resource value: 2131230741
			public const int textViewDecodingStatus = 2131230741;
			
			// aapt resource value: 2131230839
			public const int AdapterListViewSavedCodesTextViewId = 2131230839;
			
			// aapt resource value: 2131230805
			public const int textViewInitialState = 2131230805;
			
			// aapt resource value: 2131230816
			public const int textViewPier = 2131230816;
			
			// aapt resource value: 2131230835
			public const int AdapterListViewSavedCodesTextViewPlayerName = 2131230835;
			
			// aapt resource value: 2131230822
			public const int textViewRock = 2131230822;
			
			// aapt resource value: 2131230843
			public const int ActivitySavedCodesListViewEmpty = 2131230843;
			
			// aapt resource value: 2131230808
			public const int textViewShrine = 2131230808;
			
			// aapt resource value: 2131230825
			public const int textViewTemple = 2131230825;
			
			// aapt resource value: 2131230811
			public const int textViewTree = 2131230811;
			
			// aapt resource value: 2131230837
			public const int textViewUnlockCode = 2131230837;
			
			// aapt resource value: 2131230838
			public const int textViewSaveCameraUnlockCode = 2131230838;
			
			// aapt resource value: 2131230819
			public const int textViewWater = 2131230819;
			
			// aapt resource value: 2131230766
			public const int text_headline = 2131230766;
			
			// aapt resource value: 2131230739
			public const int textureView = 2131230739;
			
			// aapt resource value: 2131230737
			public const int top = 2131230737;
			
			// aapt resource value: 2131230721
			public const int vertical = 2131230721;
			
			// aapt resource value: 2131230769
			public const int view_header = 2131230769;
			
			// aapt resource value: 2131230773
			public const int web_update_details = 2131230773;
			
			// aapt resource value: 2131230757
			public const int wrapper_attachments = 2131230757;
			
			// aapt resource value: 2131230752
			public const int wrapper_feedback = 2131230752;
			
			// aapt resource value: 2131230751
			public const int wrapper_feedback_scroll = 2131230751;
			
			// aapt resource value: 2131230760
			public const int wrapper_messages = 2131230760;
			
			// aapt resource value: 2131230762
			public const int wrapper_messages_buttons = 2131230762;
			
			/// <summary>
			/// Runs the same once-only id update if Id is the first nested class used.
			/// </summary>
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private Id()
			{
			}
		}
		
		/// <summary>
		/// Layout ids use type 0x03, one per layout file: 2130903040 is 0x7F030000 for
		/// Camera. SplashLayout, entry 14, is the view set by the splash activity.
		/// </summary>
		public class Layout
		{
			
			// aapt resource value: 2130903040
			public const int Camera = 2130903040;
			
			// aapt resource value: 2130903041
			public const int Debug = 2130903041;
			
			// aapt resource value: 2130903042
			public const int Help = 2130903042;
			
			// aapt resource value: 2130903043
			public const int hockeyapp_activity_expiry_info = 2130903043;
			
			// aapt resource value: 2130903044
			public const int hockeyapp_activity_feedback = 2130903044;
			
			// aapt resource value: 2130903045
			public const int hockeyapp_activity_login = 2130903045;
			
			// aapt resource value: 2130903046
			public const int hockeyapp_activity_update = 2130903046;
			
			// aapt resource value: 2130903047
			public const int hockeyapp_fragment_update = 2130903047;
			
			// aapt resource value: 2130903048
			public const int hockeyapp_view_feedback_message = 2130903048;
			
			// aapt resource value: 2130903049
			public const int ActivityLanternLayout = 2130903049;
			
			// aapt resource value: 2130903050
			public const int Main = 2130903050;
			
			// aapt resource value: 2130903051
			public const int AlertDialogSaveUnlockCode = 2130903051;
			
			// aapt resource value: 2130903052
			public const int AdapterSavedCodesItem = 2130903052;
			
			// aapt resource value: 2130903053
			public const int ActivitySavedCodesLayout = 2130903053;
			
			// aapt resource value: 2130903054
			public const int SplashLayout = 2130903054;
			
			/// <summary>
			/// Runs the same once-only id update if Layout is the first nested class used.
			/// </summary>
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private Layout()
			{
			}
		}
		
		/// <summary>
		/// String ids use type 0x05. library_name is entry 0 (2131034112), the hockeyapp_ strings
		/// take entries 1 to 77, and the app's own strings start at ApplicationName, entry 78
		/// (2131034190). Adding a string can shift these numbers on the next build, so code must
		/// use the field names, never the literal values.
		/// </summary>
		public class String
		{
			
			// aapt resource value: 2131034190
			public const int ApplicationName = 2131034190;
			
			// aapt resource value: 2131034192
			public const int ApplicationCameraScreenTitle = 2131034192;
			
			// aapt resource value: 2131034196
			public const int ApplicationDebugScreenTitle = 2131034196;
			
			// aapt resource value: 2131034197
			public const int ActivityMainTitle = 2131034197;
			
			// aapt resource value: 2131034193
			public const int HelpText = 2131034193;
			
			// aapt resource value: 2131034194
			public const int ApplicationHelpScreenTitle = 2131034194;
			
			// aapt resource value: 2131034191
			public const int ActivityLanternLayoutTitle = 2131034191;
			
			// aapt resource value: 2131034195
			public const int ActivitySavedCodesTitle = 2131034195;
			
			// aapt resource value: 2131034113
			public const int hockeyapp_crash_dialog_app_name_fallback = 2131034113;
			
			// aapt resource value: 2131034114
			public const int hockeyapp_crash_dialog_message = 2131034114;
			
			// aapt resource value: 2131034115
			public const int hockeyapp_crash_dialog_negative_button = 2131034115;
			
			// aapt resource value: 2131034116
			public const int hockeyapp_crash_dialog_neutral_button = 2131034116;
			
			// aapt resource value: 2131034117
			public const int hockeyapp_crash_dialog_positive_button = 2131034117;
			
			// aapt resource value: 2131034118
			public const int hockeyapp_crash_dialog_title = 2131034118;
			
			// aapt resource value: 2131034119
			public const int hockeyapp_dialog_error_message = 2131034119;
			
			// aapt resource value: 2131034120
			public const int hockeyapp_dialog_error_title = 2131034120;
			
			// aapt resource value: 2131034121
			public const int hockeyapp_dialog_negative_button = 2131034121;
			
			// aapt resource value: 2131034122
			public const int hockeyapp_dialog_positive_button = 2131034122;
			
			// aapt resource value: 2131034123
			public const int hockeyapp_download_failed_dialog_message = 2131034123;
			
			// aapt resource value: 2131034124
			public const int hockeyapp_download_failed_dialog_negative_button = 2131034124;
			
			// aapt resource value: 2131034125
			public const int hockeyapp_download_failed_dialog_positive_button = 2131034125;
			
			// aapt resource value: 2131034126
			public const int hockeyapp_download_failed_dialog_title = 2131034126;
			
			// aapt resource value: 2131034127
			public const int hockeyapp_error_no_network_message = 2131034127;
			
			// aapt resource value: 2131034128
			public const int hockeyapp_expiry_info_text = 2131034128;
			
			// aapt resource value: 2131034129
			public const int hockeyapp_expiry_info_title = 2131034129;
			
			// aapt resource value: 2131034130
			public const int hockeyapp_feedback_attach_file = 2131034130;
			
			// aapt resource value: 2131034131
			public const int hockeyapp_feedback_attach_picture = 2131034131;
			
			// aapt resource value: 2131034132
			public const int hockeyapp_feedback_attachment_button_text = 2131034132;
			
			// aapt resource value: 2131034133
			public const int hockeyapp_feedback_attachment_error = 2131034133;
			
			// aapt resource value: 2131034134
			public const int hockeyapp_feedback_attachment_loading = 2131034134;
			
			// aapt resource value: 2131034135
			public const int hockeyapp_feedback_email_hint = 2131034135;
			
			// aapt resource value: 2131034136
			public const int hockeyapp_feedback_email_hint_required = 2131034136;
			
			// aapt resource value: 2131034137
			public const int hockeyapp_feedback_failed_text = 2131034137;
			
			// aapt resource value: 2131034138
			public const int hockeyapp_feedback_failed_title = 2131034138;
			
			// aapt resource value: 2131034139
			public const int hockeyapp_feedback_fetching_feedback_text = 2131034139;
			
			// aapt resource value: 2131034140
			public const int hockeyapp_feedback_generic_error = 2131034140;
			
			// aapt resource value: 2131034141
			public const int hockeyapp_feedback_last_updated_text = 2131034141;
			
			// aapt resource value: 2131034142
			public const int hockeyapp_feedback_max_attachments_allowed = 2131034142;
			
			// aapt resource value: 2131034143
			public const int hockeyapp_feedback_message_hint = 2131034143;
			
			// aapt resource value: 2131034144
			public const int hockeyapp_feedback_message_hint_required = 2131034144;
			
			// aapt resource value: 2131034145
			public const int hockeyapp_feedback_name_hint = 2131034145;
			
			// aapt resource value: 2131034146
			public const int hockeyapp_feedback_name_hint_required = 2131034146;
			
			// aapt resource value: 2131034147
			public const int hockeyapp_feedback_refresh_button_text = 2131034147;
			
			// aapt resource value: 2131034148
			public const int hockeyapp_feedback_response_button_text = 2131034148;
			
			// aapt resource value: 2131034149
			public const int hockeyapp_feedback_select_file = 2131034149;
			
			// aapt resource value: 2131034150
			public const int hockeyapp_feedback_select_picture = 2131034150;
			
			// aapt resource value: 2131034151
			public const int hockeyapp_feedback_send_button_text = 2131034151;
			
			// aapt resource value: 2131034152
			public const int hockeyapp_feedback_send_generic_error = 2131034152;
			
			// aapt resource value: 2131034153
			public const int hockeyapp_feedback_send_network_error = 2131034153;
			
			// aapt resource value: 2131034154
			public const int hockeyapp_feedback_sending_feedback_text = 2131034154;
			
			// aapt resource value: 2131034155
			public const int hockeyapp_feedback_subject_hint = 2131034155;
			
			// aapt resource value: 2131034156
			public const int hockeyapp_feedback_subject_hint_required = 2131034156;
			
			// aapt resource value: 2131034157
			public const int hockeyapp_feedback_title = 2131034157;
			
			// aapt resource value: 2131034158
			public const int hockeyapp_feedback_validate_email_empty = 2131034158;
			
			// aapt resource value: 2131034159
			public const int hockeyapp_feedback_validate_email_error = 2131034159;
			
			// aapt resource value: 2131034160
			public const int hockeyapp_feedback_validate_name_error = 2131034160;
			
			// aapt resource value: 2131034161
			public const int hockeyapp_feedback_validate_subject_error = 2131034161;
			
			// aapt resource value: 2131034162
			public const int hockeyapp_feedback_validate_text_error = 2131034162;
			
			// aapt resource value: 2131034163
			public const int hockeyapp_login_email_hint = 2131034163;
			
			// aapt resource value: 2131034164
			public const int hockeyapp_login_email_hint_required = 2131034164;
			
			// aapt resource value: 2131034165
			public const int hockeyapp_login_headline_text = 2131034165;
			
			// aapt resource value: 2131034166
			public const int hockeyapp_login_headline_text_email_only = 2131034166;
			
			// aapt resource value: 2131034167
			public const int hockeyapp_login_login_button_text = 2131034167;
			
			// aapt resource value: 2131034168
			public const int hockeyapp_login_missing_credentials_toast = 2131034168;
			
			// aapt resource value: 2131034169
			public const int hockeyapp_login_password_hint = 2131034169;
			
			// aapt resource value: 2131034170
			public const int hockeyapp_login_password_hint_required = 2131034170;
			
			// aapt resource value: 2131034171
			public const int hockeyapp_paint_dialog_message = 2131034171;
			
			// aapt resource value: 2131034172
			public const int hockeyapp_paint_dialog_negative_button = 2131034172;
			
			// aapt resource value: 2131034173
			public const int hockeyapp_paint_dialog_neutral_button = 2131034173;
			
			// aapt resource value: 2131034174
			public const int hockeyapp_paint_dialog_positive_button = 2131034174;
			
			// aapt resource value: 2131034175
			public const int hockeyapp_paint_indicator_toast = 2131034175;
			
			// aapt resource value: 2131034176
			public const int hockeyapp_paint_menu_clear = 2131034176;
			
			// aapt resource value: 2131034177
			public const int hockeyapp_paint_menu_save = 2131034177;
			
			// aapt resource value: 2131034178
			public const int hockeyapp_paint_menu_undo = 2131034178;
			
			// aapt resource value: 2131034179
			public const int hockeyapp_permission_dialog_negative_button = 2131034179;
			
			// aapt resource value: 2131034180
			public const int hockeyapp_permission_dialog_positive_button = 2131034180;
			
			// aapt resource value: 2131034181
			public const int hockeyapp_permission_update_message = 2131034181;
			
			// aapt resource value: 2131034182
			public const int hockeyapp_permission_update_title = 2131034182;
			
			// aapt resource value: 2131034183
			public const int hockeyapp_update_button = 2131034183;
			
			// aapt resource value: 2131034184
			public const int hockeyapp_update_dialog_message = 2131034184;
			
			// aapt resource value: 2131034185
			public const int hockeyapp_update_dialog_negative_button = 2131034185;
			
			// aapt resource value: 2131034186
			public const int hockeyapp_update_dialog_positive_button = 2131034186;
			
			// aapt resource value: 2131034187
			public const int hockeyapp_update_dialog_title = 2131034187;
			
			// aapt resource value: 2131034188
			public const int hockeyapp_update_mandatory_toast = 2131034188;
			
			// aapt resource value: 2131034189
			public const int hockeyapp_update_version_details_label = 2131034189;
			
			// aapt resource value: 2131034112
			public const int library_name = 2131034112;
			
			/// <summary>
			/// Runs the same once-only id update if String is the first nested class used.
			/// </summary>
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 2131099648
			public const int HockeyApp_ButtonStyle = 2131099648;
			
			// aapt resource value: 2131099649
			public const int HockeyApp_EditTextStyle = 2131099649;
			
			// aapt resource value: 2131099650
			public const int HockeyApp_SingleLineInputStyle = 2131099650;
			
			// aapt resource value: 2131099651
			public const int button_text = 2131099651;
			
			// aapt resource value: 2131099652
			public const int Theme_Splash = 2131099652;
			
			/// <summary>
			/// Runs the same once-only id update if Style is the first nested class used.
			/// </summary>
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private Style()
			{
			}
		}
		
		/// <summary>
		/// Attribute arrays for reading styled attributes, each followed by index constants into
		/// that array. The arrays are in ascending id order, and each index constant names the
		/// position of its attribute. For example, GridLayout_columnCount is 2, and GridLayout[2]
		/// is 2130771970, which is Attribute.columnCount. In GridLayout_Layout, positions 0 to 6
		/// hold framework attributes with values near 16842996 (package 0x01), which sort before
		/// the app's 0x7F ids. Positions 7 to 13 hold the app's own attributes, so
		/// GridLayout_Layout_layout_row is 7 and matches 2130771975. Reordering an array without
		/// changing its indices would read the wrong attribute values.
		/// </summary>
		public class Styleable
		{
			
			// aapt resource value: new int[] { 2130771968,2130771969,2130771970,2130771971,2130771972,2130771973,2130771974}
			public static int[] GridLayout = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974};
			
			// aapt resource value: 4
			public const int GridLayout_alignmentMode = 4;
			
			// aapt resource value: 2
			public const int GridLayout_columnCount = 2;
			
			// aapt resource value: 6
			public const int GridLayout_columnOrderPreserved = 6;
			
			// aapt resource value: 0
			public const int GridLayout_orientation = 0;
			
			// aapt resource value: 1
			public const int GridLayout_rowCount = 1;
			
			// aapt resource value: 5
			public const int GridLayout_rowOrderPreserved = 5;
			
			// aapt resource value: 3
			public const int GridLayout_useDefaultMargins = 3;
			
			// aapt resource value: new int[] { 16842996,16842997,16842998,16842999,16843000,16843001,16843002,2130771975,2130771976,2130771977,2130771978,2130771979,2130771980,2130771981}
			public static int[] GridLayout_Layout = new int[] {
					16842996,
					16842997,
					16842998,
					16842999,
					16843000,
					16843001,
					16843002,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981};
			
			// aapt resource value: 10
			public const int GridLayout_Layout_layout_column = 10;
			
			// aapt resource value: 11
			public const int GridLayout_Layout_layout_columnSpan = 11;
			
			// aapt resource value: 12
			public const int GridLayout_Layout_layout_columnWeight = 12;
			
			// aapt resource value: 13
			public const int GridLayout_Layout_layout_gravity = 13;
			
			// aapt resource value: 7
			public const int GridLayout_Layout_layout_row = 7;
			
			// aapt resource value: 8
			public const int GridLayout_Layout_layout_rowSpan = 8;
			
			// aapt resource value: 9
			public const int GridLayout_Layout_layout_rowWeight = 9;
			
			// aapt resource value: 1
			public const int GridLayout_Layout_android_layout_height = 1;
			
			// aapt resource value: 2
			public const int GridLayout_Layout_android_layout_margin = 2;
			
			// aapt resource value: 6
			public const int GridLayout_Layout_android_layout_marginBottom = 6;
			
			// aapt resource value: 3
			public const int GridLayout_Layout_android_layout_marginLeft = 3;
			
			// aapt resource value: 5
			public const int GridLayout_Layout_android_layout_marginRight = 5;
			
			// aapt resource value: 4
			public const int GridLayout_Layout_android_layout_marginTop = 4;
			
			// aapt resource value: 0
			public const int GridLayout_Layout_android_layout_width = 0;
			
			/// <summary>
			/// Runs the same once-only id update if Styleable is the first nested class used.
			/// </summary>
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Not meant to be instantiated.
			/// </summary>
			private Styleable()
			{
			}
		}
	}
}
