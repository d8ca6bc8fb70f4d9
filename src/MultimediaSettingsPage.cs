/*
 * Binds one multimedia window's configuration (mWindowSettings) to the page's controls and writes
 * user edits back into it. UpdateWindowSettings fills the combo boxes from the device dictionaries
 * and copies stored values into the controls while mUpdateLock is set, so the change handlers do
 * nothing during the load. After that, each handler writes its value into the config, calls one of
 * the Apply methods to push it to the native configuration, and revalidates. ValidateInput flags
 * errors through mErrorProvider and also commits the source file, destination folder and file name
 * into the config. Begin/EndLockPreviewUpdate stop and restart the preview around device changes.
 * The caller must fill VideoDevices, AudioDevices, Compressors and LoggingBlocks before calling
 * UpdateWindowSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Vector.CANalyzer;
using Vector.Common;
using Vector.Common.Forms;

namespace Vector.CANoe.Multimedia
{
	public partial class MultimediaSettingsPage : UserControl
	{
		#region Class VideoSourceComboBoxItem

		/// <summary>
		/// Combo box item that remembers which kind of video input it represents. It picks its icon
		/// from mVideoSourceImages and stores an encoded selection in Value, which the OnlineSource
		/// property can decode.
		/// </summary>
		internal class VideoSourceComboBoxItem : ImageComboBoxItem
		{
			/// <summary>
			///		Gets or sets the input video type.
			/// </summary>
			internal InputVideoSource InputType { get; set; }

			/// <summary>
			///		Initializes a new instance of the VideoSourceComboBoxItem class.
			/// </summary>
			/// <param name="description">A string that represents the description ComboBox item.</param>
			/// <param name="inputType">The video input type represented by the combo box item.</param>
			internal VideoSourceComboBoxItem( string description, InputVideoSource inputType )
				: base( description )
			{
				// The image indices follow the key order set on mVideoSourceImages: 0 No, 1 Video,
				// 2 ImageFolder, 3 Camera.
				switch ( inputType )
				{
					case InputVideoSource.eVideoFile :
						base.ImageIndex = 1;
						break;
					case InputVideoSource.eImageFolder :
						base.ImageIndex = 2;
						break;
					case InputVideoSource.eVideoCamera :
						base.ImageIndex = 3;
						break;
					// eNoVideoInput and any other value not listed get the "No" icon.
					default :
						base.ImageIndex = 0;
						break;
				}
				// Value holds the boxed enum itself. The int overload of SelectComboBoxItemByValue
				// can still cast it back to int.
				base.Value = inputType;
				InputType = inputType;
			}

			/// <summary>
			///		Initializes a new instance of the VideoSourceComboBoxItem class.
			/// </summary>
			/// <param name="cameraName">A string that represents the camera name that is shown in the ComboBox.</param>
			/// <param name="cameraID">The ID of the camera represented by the combo box item.</param>
			internal VideoSourceComboBoxItem( string cameraName, int cameraID )
				: this( cameraName, InputVideoSource.eVideoCamera )
			{
				// This overwrites the Value set by the chained constructor while InputType stays
				// eVideoCamera. Camera 2 is stored as eVideoCamera + 2, and the OnlineSource
				// setter turns it back into device 2.
				base.Value = ( int ) InputVideoSource.eVideoCamera + cameraID;
			}
		}

		#endregion
		#region Constants

		/// <summary>
		/// Used for the default recorder extension, as the first accepted source extension, and as
		/// the only extension allowed for destination files.
		/// </summary>
		private const string RecorderFileExtension = ".avi";
		
		/// <summary>
		/// Shown as the example when the resolved file name is empty, is only the bare extension,
		/// or the recording settings are invalid.
		/// </summary>
		private const string RecorderFileDefaultExample = "Video.avi";
		/// <summary>
		/// Added to the destination file name when the logging-block trigger is chosen and removed
		/// when the video trigger is chosen.
		/// </summary>
		private const string LoggingFileFieldCode = "{LoggingFile}";

		#endregion

		#region Private members
		/// <summary>
		/// Static, so the preview choice is shared by every page instance and survives reloads.
		/// UpdateWindowSettings copies it into the checkbox.
		/// </summary>
		private static bool sShowPreview = true;

		internal IApplication Application { private get; set; }

		/// <summary>
		/// All window configurations. They are used for the cross-window uniqueness checks and for
		/// hiding devices that other windows already use.
		/// </summary>
		private readonly MultimediaSettings mAllWindowSettings;
		/// <summary>
		/// The window being edited. Set by UpdateWindowSettings; most other methods dereference it.
		/// </summary>
		private MultimediaWindowConfig mWindowSettings;

		/// <summary>
		/// True while UpdateWindowSettings pushes values into the controls. Handlers then skip
		/// writing to the config, and ValidateInput returns true at once.
		/// </summary>
		private bool mUpdateLock;
		/// <summary>
		/// Nesting depth of preview locks. The preview is stopped on the first Begin call and
		/// restarted only when the depth drops back to zero.
		/// </summary>
		private int mLockPreviewUpdate;

		/// <summary>
		/// Resolved example file name shown, shortened, in mLblFilePathExample.
		/// </summary>
		private string mExamplePathString = "";
		#endregion

		/// <summary>
		/// Maps device number to display name. FilterAvailableDevices removes entries from this
		/// dictionary in place, so it only shrinks unless the caller refills it.
		/// </summary>
		internal IDictionary<int, string> VideoDevices = new Dictionary<int, string>();
		/// <summary>
		/// Same in-place filtering as VideoDevices. The keys become the audio combo item values,
		/// next to the -1 "no audio" entry.
		/// </summary>
		internal IDictionary<int, string> AudioDevices = new Dictionary<int, string>();
		/// <summary>
		/// Maps compressor number to display name. The keys become the compressor combo values,
		/// next to the -1 "no compressor" entry.
		/// </summary>
		internal IDictionary<int, string> Compressors = new Dictionary<int, string>();
		/// <summary>
		/// An empty list makes InitializeLoggingBlockComboBoxItems add a placeholder item and
		/// disable the logging trigger radio button.
		/// </summary>
		internal IList<LoggingBlockData> LoggingBlocks = new List<LoggingBlockData>();

		#region Constructors and Destructor

		/// <summary>
		/// The designer sets the trigger time minimums to int.MinValue. They are raised to 0 here
		/// so decimal.ToUInt32 in the EditValueChanged handlers never gets a negative value, which
		/// would throw.
		/// </summary>
		public MultimediaSettingsPage( MultimediaSettings settings )
		{
			mAllWindowSettings = settings;
			InitializeComponent();
			mNumPreTriggerTime.Properties.MinValue = ( decimal ) 0.0;
			mNumPostTriggerTime.Properties.MinValue = ( decimal ) 0.0;
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised after the user edits the window name, outside the update lock.
		/// </summary>
		internal event EventHandler WindowNameChanged;
		
		/// <summary>
		/// Raised after the user picks another online video source, once OnlineSourceName has been
		/// updated.
		/// </summary>
		internal event EventHandler VideoSourceChanged;

		#endregion

		#region UpdateWindowSetting

		/// <summary>
		/// The order matters. Devices are filtered before the combo boxes are built, the controls
		/// are filled under the lock, the lock is released, and only then run the Apply methods and
		/// the validation, because ValidateInput does nothing while locked.
		/// </summary>
		internal void UpdateWindowSettings( MultimediaWindowConfig windowSettings )
		{
			mWindowSettings = windowSettings;

			// Folder could be deleted.
			if ( mWindowSettings == null )
			{
				// Returns with mWindowSettings left null. Controls keep their previous contents.
				return;
			}

			mUpdateLock = true;
			// A fresh load starts with no open preview locks, dropping any imbalance left from the
			// previous window.
			mLockPreviewUpdate = 0;
			// Must run before the combo boxes are built so devices used by other, non-deleted
			// windows are not offered.
			FilterAvailableDevices();
			InitializeOnlineVideoSourceComboBoxItems();
			InitializeAudioSourceComboBoxItems();
			InitializeLoggingBlockComboBoxItems();
			InitializeCompressorComboBoxItems();

			// Restore gui elements according to settings
			mTxtMultimediaWindowName.Text = mWindowSettings.WindowName;
			mNumSyncOffset.Value = mWindowSettings.Offset;
			// The camera selection is encoded as eVideoCamera + device number so it matches a
			// VideoSourceComboBoxItem's Value. An unmatched value falls back to index 0, "no
			// video".
			SelectComboBoxItemByValue( mImageComboOnlineVideoSource, OnlineSource );
			SelectComboBoxItemByValue( mImageComboOnlineAudioSource, mWindowSettings.SelectedAudioDevice );
			mPathEditOnlineFile.Path = mWindowSettings.OnlineSourceFile;
			SelectComboBoxItemByValue( mImageComboCompressor, mWindowSettings.SelectedCompressor );

			mCBRecorderActive.Checked = mWindowSettings.RecorderActive;
			// Both radio buttons are set explicitly because the handlers that would normally react
			// are locked out.
			mRBVideoTrigger.Checked = !mWindowSettings.RecordWithLoggingBlock;
			mRBLoggingTrigger.Checked = mWindowSettings.RecordWithLoggingBlock;
			mNumPreTriggerTime.Value = mWindowSettings.PreTriggerTime;
			mNumPostTriggerTime.Value = mWindowSettings.PostTriggerTime;
			// The object overload is used, so the UUID string is matched with Equals. An unknown
			// UUID selects the first item.
			SelectComboBoxItemByValue( mImageComboLoggingBlock, mWindowSettings.LoggingBlockUUID );
			mCBStartRecordOnMeasurementStart.Checked = mWindowSettings.StartRecorderAtMeasurementStart;
			// Sets the folder without firing PathChanged, which would otherwise call
			// ValidateInput.
			ChangeDestinationPathWithoutEvent( mWindowSettings.DestinationFolder );
			mPathEditRecordFile.Path = mWindowSettings.DestinationFileName;

			mCBDisplayPreview.Checked = sShowPreview;

			mUpdateLock = false;

			// These calls are not guarded by the lock and push the loaded selections to the native
			// configuration. The false arguments keep the device and file name unchanged.
			ApplyVideoCodecSettings();
			ApplyOnlineVideoSettings( false );
			ApplyRecorderTriggerSettings( false );

			UpdateFieldCodes();

			// Show validation errors (if there are any).
			ValidateInput();
		}

		#endregion

		#region PageClosing

		/// <summary>
		/// Moving focus to the group forces the focused editor to validate before the full check. A
		/// deleted window skips validation. On success the preview is stopped; false means the page
		/// should stay open.
		/// </summary>
		internal bool OnPageClosing()
		{
			mTitledGroupGeneral.Focus();
			if ( mWindowSettings.Deleted || ValidateInput( true ) )
			{
				mWindowSettings.ShowPreview( false, mPreviewPictureBox.Handle );
				return true;
			}
			return false;
		}

		#endregion

		#region PageDelete

		/// <summary>
		/// Since Deleted is set first, OnPageClosing always takes the success branch and stops the
		/// preview; its result is ignored.
		/// </summary>
		internal void Delete()
		{
			mWindowSettings.Deleted = true;
			OnPageClosing();
		}

		#endregion

		#region Event handling

		#region ComboBox Selection changes

		private void mImageComboOnlineVideoSource_SelectedIndexChanged( object sender, EventArgs e )
		{
			// The enabled states below are updated even while loading, so the controls match the
			// selected source. Settings change only when unlocked.
			VideoSourceComboBoxItem selectedItem = mImageComboOnlineVideoSource.SelectedItem as VideoSourceComboBoxItem;
			if ( selectedItem == null )
			{
				return;
			}

			mPathEditOnlineFile.Enabled = ( selectedItem.InputType == InputVideoSource.eVideoFile );
			mImageComboOnlineAudioSource.Enabled = ( selectedItem.InputType == InputVideoSource.eVideoCamera );

			if ( !mUpdateLock )
			{
				// The OnlineSource setter decodes the item value into OnlineVideoSource and
				// SelectedVideoDevice.
				OnlineSource = ( int ) selectedItem.Value;

				string windowTitle = string.Empty;
				switch ( selectedItem.InputType )
				{
					case InputVideoSource.eVideoCamera :
						// SelectedVideoDevice was just set by the OnlineSource setter. If the
						// device is not in VideoDevices, TryGetValue leaves windowTitle null.
						VideoDevices.TryGetValue( mWindowSettings.SelectedVideoDevice, out windowTitle );
						break;
					// eImageFolder has no case here and leaves the title empty.
					case InputVideoSource.eNoVideoInput :
						windowTitle = Resources.MultimediaResources.VideoSourceNoVideo;
						break;
					case InputVideoSource.eVideoFile :
						windowTitle = Resources.MultimediaResources.VideoSourceVideoFile;
						break;
				}
				mWindowSettings.OnlineSourceName = windowTitle;
				if ( VideoSourceChanged != null )
				{
					VideoSourceChanged( this, new EventArgs() );
				}

				// deviceChanged true tells the config that the device itself was switched, not
				// just reapplied.
				ApplyOnlineVideoSettings( true );
				ValidateInput( false );
			}
		}

		private void mImageComboOnlineAudioSource_SelectedIndexChanged( object sender, EventArgs e )
		{
			ImageComboBoxItem selectedItem = mImageComboOnlineAudioSource.SelectedItem as ImageComboBoxItem;
			if ( selectedItem == null )
			{
				return;
			}

			// -1 is the "no audio" entry, which has no properties dialog.
			mBtAudioProperties.Enabled = ( ( int ) selectedItem.Value != -1 );

			if ( !mUpdateLock )
			{
				mWindowSettings.SelectedAudioDevice = ( int ) selectedItem.Value;
				// forceApply makes the config update even when "no audio" is chosen, so a
				// previously selected device is cleared.
				ApplyOnlineAudioSettings( true );
				ValidateInput( false );
			}
		}

		private void mImageComboCompressor_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				// Unlike the other combo handlers, the null check sits inside the lock guard.
				ImageComboBoxItem selectedItem = mImageComboCompressor.SelectedItem as ImageComboBoxItem;
				if ( selectedItem == null )
				{
					return;
				}

				mWindowSettings.SelectedCompressor = ( int ) selectedItem.Value;
				ApplyVideoCodecSettings();
			}
		}

		#endregion
		#region TextBox text changes

		private void mTxtMultimediaWindowName_TextChanged( object sender, EventArgs e )
		{
			// Update window name in settings.
			if ( !mUpdateLock )
			{
				mWindowSettings.WindowName = mTxtMultimediaWindowName.Text;
				if ( WindowNameChanged != null )
				{
					WindowNameChanged( this, new EventArgs() );
				}
				// Refreshes the field code provider so codes that depend on the window name
				// resolve with the new name.
				UpdateFieldCodes();
			}
		}
		#endregion

		#region CheckBoxes checked changes

		private void mCBRecorderActive_CheckedChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				mWindowSettings.RecorderActive = mCBRecorderActive.Checked;
				ApplyRecorderTriggerSettings( true );
				// Field codes are refreshed only when the recorder is switched on; switching it
				// off only revalidates.
				if ( mWindowSettings.RecorderActive )
				{
					UpdateFieldCodes();
				}
				ValidateInput( false );
			}
		}

		private void mCBStartRecordOnMeasurementStart_CheckedChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				mWindowSettings.StartRecorderAtMeasurementStart = mCBStartRecordOnMeasurementStart.Checked;
				ValidateInput( false );
			}
		}
		#endregion

		#region PathEdit changes

		private void mPathEditOnlineFile_PathChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				// Validation runs first because it copies the path into OnlineSourceFile only when
				// it is valid; ApplyOnlineVideoSettings then uses that committed file.
				ValidateInput( false );
				ApplyOnlineVideoSettings( false );
			}
		}

		private void mPathEditRecordFile_PathChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				ValidateInput( false );
			}
		}

		private void mPathEditRecordFolder_PathChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				ValidateInput( false );
			}
		}

		#endregion

		#region Numeric changes

		private void mNumSyncOffset_EditValueChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				// The designer range is the full int range with whole numbers only, so the
				// conversion fits.
				mWindowSettings.Offset = decimal.ToInt32( mNumSyncOffset.Value );
			}
		}

		private void mNumPreTriggerTime_EditValueChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				// The constructor's minimum of 0 keeps this conversion from throwing.
				mWindowSettings.PreTriggerTime = decimal.ToUInt32( mNumPreTriggerTime.Value );
			}
		}

		private void mNumPostTriggerTime_EditValueChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				mWindowSettings.PostTriggerTime = decimal.ToUInt32( mNumPostTriggerTime.Value );
			}
		}

		#endregion

		#region Preview checkbox

		private void mCBDisplayPreview_CheckedChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				// EndLockPreviewUpdate reads the checkbox directly, so the preview follows the new
				// state before the static default is stored.
				ApplyOnlineVideoSettings( false );
				sShowPreview = mCBDisplayPreview.Checked;
			}
		}

		#endregion

		#region Button clicks

		private void mBtVideoProperties_Click( object sender, EventArgs e )
		{
			// The page handle is passed to the config; the second argument chooses the stream
			// dialog, true from mBtVideoStream and false here.
			mWindowSettings.ConfigureVideoDevice( Handle, false );
		}

		private void mBtVideoStream_Click( object sender, EventArgs e )
		{
			mWindowSettings.ConfigureVideoDevice( Handle, true );
		}

		private void mBtAudioProperties_Click( object sender, EventArgs e )
		{
			mWindowSettings.ConfigureAudioDevice( Handle );
		}

		private void mBtCompressorProperties_Click( object sender, EventArgs e )
		{
			mWindowSettings.ConfigureVideoCodec( Handle );
		}

		#endregion
		
		private void mImageComboLoggingBlock_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				// The UUID is stored first so the field codes refreshed next can use the new
				// logging block.
				ApplyLoggingBlockSettings();
				UpdateFieldCodes();
				ValidateInput( false );
			}
		}

		private void mLblFilePathExample_SizeChanged( object sender, EventArgs e )
		{
			// The example path is shortened to the label width, so it has to be recomputed
			// whenever the label is resized.
			RecalculateShortenedExamplePath();
		}

		/// <summary>
		/// Wired only to mRBVideoTrigger.CheckedChanged. That event fires on both check and
		/// uncheck, so it covers both radio buttons.
		/// </summary>
		private void RecorderTriggerChanged( object sender, EventArgs e )
		{
			if ( !mUpdateLock )
			{
				ApplyRecorderTriggerSettings( true );
				UpdateFieldCodes();
				ValidateInput( false );
			}
		}

		/// <summary>
		/// Wired to the window name box's Validated event and to the Click events of the titled
		/// groups, so clicking into a group refreshes the error marks.
		/// </summary>
		private void AnyControl_Validated(object sender, EventArgs e)
		{
			ValidateInput(false);
		}

		#endregion

		#region Utility

		#region Input validation

		/// <summary>
		/// A partial check (the default) runs while the user is editing: empty paths are accepted
		/// and the cross-window checks are skipped. A full check runs on closing. The method also
		/// commits valid paths into the config and may rewrite the folder and file path controls.
		/// </summary>
		private bool ValidateInput( bool fullValidation = false )
		{
			if ( mUpdateLock )
			{
				return true;
			}

			bool result = true;

			mErrorProvider.Clear();

			// Validate the general input when doing a full validation.
			if ( fullValidation && string.IsNullOrEmpty( mTxtMultimediaWindowName.Text ) )
			{
				mErrorProvider.SetError( mTxtMultimediaWindowName, Resources.MultimediaResources.NameNotEmpty );
				result = false;
			}

			// Validate online video source & settings.
			bool validSourceFile = true;
			// Uses the committed source type from the config rather than the combo box.
			if ( mWindowSettings.OnlineVideoSource == InputVideoSource.eVideoFile )
			{
				// If this is a video source, validate the source file.
				if ( !IsSourceFilePathValid( mPathEditOnlineFile.Path, true, !fullValidation ) )
				{
					mErrorProvider.SetError( mPathEditOnlineFile, Resources.MultimediaResources.SourceFileInvalidOrNotExisting );
					result = false;
					validSourceFile = false;
				}
				else if ( fullValidation )
				{
					string input;
					if ( !IsInputSourceNoRecorderFile( out input ) )
					{
						string errString = string.Format( Resources.MultimediaResources.InputSourceNoRecorderFile, input );
						mErrorProvider.SetError( mPathEditOnlineFile, errString );
						result = false;
						validSourceFile = false;
					}
				}
			}

			// Only use the source file if it's valid, otherwise an error is thrown from now on when trying to show a preview.
			if ( validSourceFile )
			{
				// Also runs when the source is not a video file, since validSourceFile stays true
				// in that case.
				mWindowSettings.OnlineSourceFile = mPathEditOnlineFile.Path;
			}

			// Validate recording source & settings.
			bool validRecordingFolder = true;

			// First check if the destination folder string ends with a "\" and append it if necessary. This prevent the error flag
			// to show up after typing a character that causes exception in the folder validation code (e.g. special characters).
			if ( !string.IsNullOrEmpty( mPathEditRecordFolder.Path ) )
			{
				string folder = mPathEditRecordFolder.Path;
				if ( !folder.EndsWith( @"\" ) )
				{
					// For example "D:\Rec" becomes "D:\Rec\". It is written without the
					// PathChanged event so this method is not entered again.
					folder += @"\";
					ChangeDestinationPathWithoutEvent( folder );
				}
			}

			// Destination folder is validated always and errors thrown if invalid.
			if ( !Directory.Exists( mPathEditRecordFolder.Path ) )
			{
				// A missing or empty folder only marks the control and blocks the file name
				// commit; it does not make result false.
				mErrorProvider.SetError( mPathEditRecordFolder, Resources.MultimediaResources.InvalidRecorderFolder );
				validRecordingFolder = false;
			}
			else
			{
				mWindowSettings.DestinationFolder = mPathEditRecordFolder.Path;
			}

			if( !String.IsNullOrEmpty( mPathEditRecordFile.Path ) )
			{
				mPathEditRecordFile.Path = CleanFileName( mPathEditRecordFile.Path );
			}

			// Destination file validation and settings.
			FieldCodeValidationResults recorderFileValidationResult = mPathEditRecordFile.ValidateAndCreateExampleFromPath();
			// File name errors count only when the recorder is active. When it is inactive, only
			// the folder decides whether the name is committed.
			if ( mWindowSettings.RecorderActive )
			{
				if ( !string.IsNullOrEmpty( recorderFileValidationResult.ErrorString ) )
				{
					mErrorProvider.SetError( mPathEditRecordFile, recorderFileValidationResult.ErrorString );
					result = false;
					validRecordingFolder = false;
				}
				else if ( !IsDestinationFilePathValid( recorderFileValidationResult.ResolvedString, !fullValidation ) )
				{
					mErrorProvider.SetError( mPathEditRecordFile, Resources.MultimediaResources.InvalidRecorderFile );
					result = false;
					validRecordingFolder = false;
				}
				else if ( fullValidation )
				{
					string windowName;
					if ( !IsRecorderFileNoInputSource( out windowName ) )
					{
						string errString = string.Format( Resources.MultimediaResources.RecorderFileNoInputSource, windowName );
						mErrorProvider.SetError( mPathEditRecordFile, errString );
						result = false;
						validRecordingFolder = false;
					}
					else if ( !IsRecorderFileUnique( out windowName ) )
					{
						string errString = string.Format( Resources.MultimediaResources.RecorderFileNotUnique, windowName );
						mErrorProvider.SetError( mPathEditRecordFile, errString );
						result = false;
						validRecordingFolder = false;
					}
				}
			}

			// Resolved "Cam_1" gives the example "Cam_1.avi"; a resolved name of just ".avi" gives
			// "Video.avi". The stored name keeps its field codes, so "{LoggingFile}" is saved as
			// "{LoggingFile}.avi".
			if ( validRecordingFolder )
			{
				if ( !string.IsNullOrEmpty( recorderFileValidationResult.ResolvedString ) && 
					 !recorderFileValidationResult.ResolvedString.Equals( RecorderFileExtension, StringComparison.OrdinalIgnoreCase ) )
				{
					mExamplePathString = recorderFileValidationResult.ResolvedString;
				}
				else
				{
					mExamplePathString = RecorderFileDefaultExample;
				}

				// Add extension if not there
				if ( !mExamplePathString.EndsWith( RecorderFileExtension, StringComparison.OrdinalIgnoreCase ) )
				{
					mExamplePathString += RecorderFileExtension;
				}

				string pathToSaveInSettings = mPathEditRecordFile.Path;
				if ( !pathToSaveInSettings.EndsWith( RecorderFileExtension, StringComparison.OrdinalIgnoreCase ) )
				{
					pathToSaveInSettings += RecorderFileExtension;
				}

				mWindowSettings.DestinationFileName = pathToSaveInSettings;
			}
			else
			{
				mExamplePathString = RecorderFileDefaultExample;
			}

			RecalculateShortenedExamplePath();
			return result;
		}

		/// <summary>
		/// A dummy "C:\" root is added so the path shortener treats the example as a rooted path,
		/// and its measured width is passed in. The root is then stripped from the result.
		/// </summary>
		private void RecalculateShortenedExamplePath()
		{
			string tmpBasePath = "C:" + Path.DirectorySeparatorChar;
			int basePathWidth = TextMeasurement.GetTextWidth( tmpBasePath, mLblFilePathExample.Font );
			string tmpPath = tmpBasePath + mExamplePathString;

			string shortenedPath = PathUtil.GetShortenedPath( tmpPath, mLblFilePathExample.Font, mLblFilePathExample.Width, false, basePathWidth );
			shortenedPath = shortenedPath.Replace( tmpBasePath, "" );

			// Text is assigned only when it differs, which keeps repeated SizeChanged calls from
			// assigning the same text again.
			if ( shortenedPath != mLblFilePathExample.Text )
			{
				mLblFilePathExample.Text = shortenedPath;
			}
		}

		#region Check4UniqueRecorderFile

		/// <summary>
		/// Resolves field codes for this window and for every other non-deleted window with an
		/// active recorder, then compares the results case-insensitively. It returns false with the
		/// first conflicting window's name.
		/// </summary>
		private bool IsRecorderFileUnique( out string windowName )
		{
			windowName = string.Empty;
			INativeFieldCodeProvider thisFieldCodeProvider = mWindowSettings.GetFieldCodeProvider();
			FieldCodeValidationResults resultThis = thisFieldCodeProvider.ValidateAndResolveFieldCodesInString( mWindowSettings.RecorderFile );

			foreach ( MultimediaWindowConfig window in mAllWindowSettings.MultimediaWindows )
			{
				if ( !window.Equals( mWindowSettings ) && !window.Deleted )
				{
					INativeFieldCodeProvider windowFieldCodeProvider = window.GetFieldCodeProvider();
					FieldCodeValidationResults result = windowFieldCodeProvider.ValidateAndResolveFieldCodesInString( window.RecorderFile );
					if ( window.RecorderActive && resultThis.ResolvedString.Equals( result.ResolvedString, StringComparison.OrdinalIgnoreCase ) )
					{
						windowName = window.WindowName;
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Compares the raw, unresolved recorder file names. The current window is not excluded, so
		/// it also catches a window whose active recorder writes to its own source file.
		/// </summary>
		private bool IsInputSourceNoRecorderFile( out string windowName )
		{
			windowName = string.Empty;
			foreach ( MultimediaWindowConfig window in mAllWindowSettings.MultimediaWindows )
			{
				if ( !window.Deleted && window.RecorderActive && mWindowSettings.OnlineSourceFile.Equals( window.RecorderFile, StringComparison.OrdinalIgnoreCase ) )
				{
					windowName = window.WindowName;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The reverse check: this window's recorder file must not be any window's video-file
		/// source, its own included.
		/// </summary>
		private bool IsRecorderFileNoInputSource( out string windowName )
		{
			windowName = string.Empty;
			foreach( MultimediaWindowConfig window in mAllWindowSettings.MultimediaWindows )
			{
				if ( !window.Deleted && window.OnlineVideoSource == InputVideoSource.eVideoFile && mWindowSettings.RecorderFile.Equals( window.OnlineSourceFile, StringComparison.OrdinalIgnoreCase ) )
				{
					windowName = window.WindowName;
					return false;
				}
			}
			return true;
		}

		#endregion

		#region Validate Forms

		/// <summary>
		/// For example an existing "clip.MP4" passes, while "clip.mov" fails on its extension. Any
		/// exception from FileInfo, such as one caused by illegal characters, counts as invalid.
		/// </summary>
		private bool IsSourceFilePathValid( string path, bool checkExisting, bool ignoreEmptyPath )
		{
			// Empty path is acceptable while editing the path.
			if ( ignoreEmptyPath && string.IsNullOrEmpty( path ) )
			{
				return true;
			}

			if( checkExisting )
			{
				// Check if file exists.
				try
				{
					FileInfo fi = new FileInfo( path );
					if( !fi.Exists )
					{
						return false;
					}
				}
				catch( Exception )
				{
					return false;
				}
			}

			// Check if extension is usable.
			try
			{
				FileInfo fi = new FileInfo( path ); 
				string[] filterPatterns = {RecorderFileExtension, ".wmv", ".mp4", ".mpg", ".mpeg"};
				foreach( string filterPattern in filterPatterns )
				{
					if( fi.Extension.Equals( filterPattern, StringComparison.OrdinalIgnoreCase ) )
					{
						return true;
					}
				}
				return false;
			}
			catch( Exception )
			{
				return false;
			}
		}

		/// <summary>
		/// An empty path returns ignoreEmptyPath, so it is valid only while editing. Otherwise the
		/// directory has to exist.
		/// </summary>
		private bool IsSourceFolderPathValid( string path, bool ignoreEmptyPath )
		{
			// Empty path is acceptable while editing the path.
			if ( string.IsNullOrEmpty( path ) )
			{
				return ignoreEmptyPath;
			}

			// Check if file exists.
			try
			{
				DirectoryInfo di = new DirectoryInfo( path );
				return di.Exists;
			}
			catch( Exception )
			{
				return false;
			}
		}

		/// <summary>
		/// Accepts a name with no extension or with .avi; for example "Rec_01" and "Rec.AVI" pass,
		/// while "Rec.mp4" and a bare ".avi" fail. ValidateInput appends .avi to names that lack
		/// it.
		/// </summary>
		private bool IsDestinationFilePathValid( string path, bool ignoreEmptyPath )
		{
			// Empty path is acceptable while editing the path.
			if ( string.IsNullOrEmpty( path ) )
			{
				return ignoreEmptyPath;
			}
			
			// A bare extension has no file name
			if( path.Equals( RecorderFileExtension, StringComparison.OrdinalIgnoreCase ) )
			{
				return false;
			}

			// Check if extension is usable.
			try
			{
				FileInfo file = new FileInfo( path );

				//Extension not empty - File must have .avi extension
				return string.IsNullOrWhiteSpace( file.Extension ) || file.Extension.Equals( RecorderFileExtension, StringComparison.OrdinalIgnoreCase );
			}
			catch( Exception )
			{
				return false;
			}
		}

		#endregion


		/// <summary>
		/// For example " /a//b\\c/ " becomes " \a\\b\\c\ " after the slash replacement, "a\\b\\c"
		/// after trimming, and "a\b\c" after collapsing repeated separators.
		/// </summary>
		private String CleanFileName( String filename )
		{
			String fileResult = filename;

			// Replace the '/' by '\' because FileInfo doesn't like '/' - see BIT-1121865
			fileResult = fileResult.Replace( '/', '\\' );

			// Trim all '\' in Path-Strings. This is only needed for FileInfo or any other library Validation, because
			//    for Pathes like: "..\\\\bd" they making parent folders as we see in https://learn.microsoft.com/dotnet/standard/io/file-path-formats - see BIT-1121869
			// Trim all '/' in Path-Strings - see BIT-1121865
			// Trim all ' ' in Path-Strings - see BIT-1121868
			fileResult = fileResult.Trim( new char[] { '\\', '/', ' ' } );

			// Replace all 2 or more occurences of '\' by 1 - see BIT-1121868
			fileResult = Regex.Replace( fileResult, @"\\{2,}", @"\" );


			return fileResult;
		}

		/// <summary>
		/// Only the outermost call stops the preview. Nested calls just increase the depth.
		/// </summary>
		private void BeginLockPreviewUpdate()
		{
			if ( mLockPreviewUpdate == 0 )
			{
				mWindowSettings.ShowPreview( false, mPreviewPictureBox.Handle );
			}
			mLockPreviewUpdate++;
		}

		private void EndLockPreviewUpdate()
		{
			// The depth is clamped so an extra End call cannot make it negative.
			mLockPreviewUpdate = Math.Max( 0, mLockPreviewUpdate - 1 );
			// The preview restarts only at depth zero and only when a video source is set; whether
			// it shows follows the checkbox. Invalidate repaints the picture box.
			if ( mLockPreviewUpdate == 0 && mWindowSettings.OnlineVideoSource != InputVideoSource.eNoVideoInput )
			{
				mWindowSettings.ShowPreview( mCBDisplayPreview.Checked, mPreviewPictureBox.Handle );
				mPreviewPictureBox.Invalidate();
			}
		}

		/// <summary>
		/// Both flags start as true; SetCfgDialogVideoDevice can clear them through ref. The nested
		/// audio call opens its own preview lock, so the preview restarts only once, at the final
		/// End call.
		/// </summary>
		private void ApplyOnlineVideoSettings( bool deviceChanged )
		{
			BeginLockPreviewUpdate();

			// Apply the video settings to the settings config object.
			bool enableVideoProps = true;
			bool enableVideoStreamProps = true;
			mWindowSettings.SetCfgDialogVideoDevice( deviceChanged, ref enableVideoProps, ref enableVideoStreamProps );		

			// Enable buttons that are configured to be enabled.
			mBtVideoProperties.Enabled = enableVideoProps;
			mBtVideoStream.Enabled = enableVideoStreamProps;
			
			// Also apply online audio settings which might be influences by the selected online video device.
			ApplyOnlineAudioSettings( false );

			// EndLockPreviewUpdate may restart the preview, so any config change placed after it
			// would run while the preview is live.
			EndLockPreviewUpdate();
			// Nothing after this line!
		}

		private void ApplyOnlineAudioSettings( bool forceApply )
		{
			// Check if the audio device selection is enabled.
			bool audioEnabled = ( mWindowSettings.OnlineVideoSource == InputVideoSource.eVideoCamera );

			// Check if an audio device is selected and thus we want the properties to be available. 
			bool enableAudioProps = ( audioEnabled && mWindowSettings.SelectedAudioDevice != -1 );
			// Without force, the config is touched only when an audio device is active. Otherwise
			// only the enabled states below change.
			if ( forceApply || enableAudioProps )
			{
				BeginLockPreviewUpdate();
				int audioDevNum = audioEnabled ? mWindowSettings.SelectedAudioDevice : -1;
				mWindowSettings.SetCfgDialogAudioDevice( audioDevNum, ref enableAudioProps );
				EndLockPreviewUpdate();
				// Nothing after this line!
			}

			mImageComboOnlineAudioSource.Enabled = audioEnabled;
			mBtAudioProperties.Enabled = enableAudioProps;
		}

		private void ApplyVideoCodecSettings()
		{
			// Starts disabled; the config enables the properties button through ref when the
			// selected compressor has settings.
			bool enable = false;
			mWindowSettings.SetCfgDialogVideoCompressor( mWindowSettings.SelectedCompressor, ref enable );
			mBtCompressorProperties.Enabled = enable;
		}

		private void ApplyRecorderTriggerSettings( bool adjustPath )
		{
			// Only mRBVideoTrigger is read, so everything except the video trigger counts as
			// logging-block recording.
			mWindowSettings.RecordWithLoggingBlock = !mRBVideoTrigger.Checked;

			bool enabled = mRBVideoTrigger.Checked;
			mNumPreTriggerTime.Enabled = enabled;
			mNumPostTriggerTime.Enabled = enabled;
			mCBStartRecordOnMeasurementStart.Enabled = enabled;
			mImageComboLoggingBlock.Enabled = !enabled;

			if ( adjustPath )
			{
				if ( enabled )
				{
					// For example "Rec_{LoggingFile}.avi" becomes "Rec_.avi"; the underscore
					// stays. The early return skips ApplyLoggingBlockSettings.
					ChangeDestinationFileWithoutEvent( mPathEditRecordFile.Path.Replace( LoggingFileFieldCode, "" ) );
					return;
				}
				else if ( !mPathEditRecordFile.Path.Contains( LoggingFileFieldCode ) )
				{
					// Search for the extension of the filename
					int extensionPos = mPathEditRecordFile.Path.LastIndexOf( ".", StringComparison.InvariantCulture );
					int lastUnderlinePos = mPathEditRecordFile.Path.LastIndexOf( "_", StringComparison.InvariantCulture );
					if ( extensionPos != -1 )
					{
						// For "Rec.avi" the dot is at 3 and there is no underscore, so "_" is
						// inserted, giving "Rec_.avi". The increment moves the position to 4,
						// which gives "Rec_{LoggingFile}.avi". If an underscore already sits right
						// before the dot, only the code is inserted.
						if ( lastUnderlinePos == -1 || lastUnderlinePos < extensionPos - 1 )
						{
							ChangeDestinationFileWithoutEvent( mPathEditRecordFile.Path.Insert( extensionPos++, "_" ) );
						}
						ChangeDestinationFileWithoutEvent( mPathEditRecordFile.Path.Insert( extensionPos, LoggingFileFieldCode ) );
					}
					else
					{
						// With no dot, "Rec" becomes "Rec{LoggingFile}" without an underscore.
						ChangeDestinationFileWithoutEvent( mPathEditRecordFile.Path + LoggingFileFieldCode );
					}
				}
				ApplyLoggingBlockSettings();
			}
		}

		private void ApplyLoggingBlockSettings()
		{
			ImageComboBoxItem selectedItem = mImageComboLoggingBlock.SelectedItem as ImageComboBoxItem;
			if ( selectedItem == null )
			{
				return;
			}

			// Values are UUID strings; the placeholder item shown when there are no blocks stores
			// an empty string.
			mWindowSettings.LoggingBlockUUID = selectedItem.Value as string;
		}

		private void ChangeDestinationPathWithoutEvent( string value )
		{
			// The handler is detached while the path is set, so the change does not call
			// ValidateInput again.
			mPathEditRecordFolder.PathChanged -= mPathEditRecordFolder_PathChanged;
			mPathEditRecordFolder.Path = value;
			mPathEditRecordFolder.PathChanged += mPathEditRecordFolder_PathChanged;
		}

		private void ChangeDestinationFileWithoutEvent( string value )
		{
			// Same detach and reattach pattern as for the folder editor.
			mPathEditRecordFile.PathChanged -= mPathEditRecordFile_PathChanged;
			mPathEditRecordFile.Path = value;
			mPathEditRecordFile.PathChanged += mPathEditRecordFile_PathChanged;
		}

		private void UpdateFieldCodes()
		{
			// Lets the file path editor resolve field codes against this window's current values.
			mPathEditRecordFile.SetNativeFieldCodeProvider( mWindowSettings.GetFieldCodeProvider() );
		}

		/// <summary>
		/// "No video" is added first so it is at index 0, the fallback used by
		/// SelectComboBoxItemByValue. Cameras follow, then the video file entry. No image folder
		/// entry is added.
		/// </summary>
		private void InitializeOnlineVideoSourceComboBoxItems()
		{
			mImageComboOnlineVideoSource.Properties.Items.Clear();

			// Add no video source selection.
			mImageComboOnlineVideoSource.Properties.Items.Add( new VideoSourceComboBoxItem( Resources.MultimediaResources.VideoSourceNoVideo, InputVideoSource.eNoVideoInput ) );

			// Add camera sources.
			foreach ( KeyValuePair<int, string> cameraDevice in VideoDevices )
			{
				mImageComboOnlineVideoSource.Properties.Items.Add( new VideoSourceComboBoxItem( cameraDevice.Value, cameraDevice.Key ) );
			}

			// Add video source.
			mImageComboOnlineVideoSource.Properties.Items.Add( new VideoSourceComboBoxItem( Resources.MultimediaResources.VideoSourceVideoFile, InputVideoSource.eVideoFile ) );
		}

		private void InitializeAudioSourceComboBoxItems()
		{
			mImageComboOnlineAudioSource.Properties.Items.Clear();

			// Add 'No Audio' selection.
			mImageComboOnlineAudioSource.Properties.Items.Add( new ImageComboBoxItem( Resources.MultimediaResources.AudioSourceNoAudio, -1, 0 ) );

			// Add found audio devices.
			foreach ( KeyValuePair<int, string> audioDevice in AudioDevices )
			{
				mImageComboOnlineAudioSource.Properties.Items.Add( new ImageComboBoxItem( audioDevice.Value, audioDevice.Key, 1 ) );
			}
		}

		private void InitializeCompressorComboBoxItems()
		{
			mImageComboCompressor.Properties.Items.Clear();

			// Add 'No Compressor' selection.
			mImageComboCompressor.Properties.Items.Add( new ImageComboBoxItem( Resources.MultimediaResources.NoCompressor, -1, 0 ) );

			// Add found compressors.
			foreach ( KeyValuePair<int, string> compressor in Compressors )
			{
				mImageComboCompressor.Properties.Items.Add( new ImageComboBoxItem( compressor.Value, compressor.Key, 1 ) );
			}
		}

		private void InitializeLoggingBlockComboBoxItems()
		{
			mImageComboLoggingBlock.Properties.Items.Clear();

			if ( LoggingBlocks.Count > 0 )
			{
				// Add found logging blocks.
				foreach ( LoggingBlockData loggingBlockData in LoggingBlocks )
				{
					// A disconnected block gets image 1, LoggingBlockDeActivated; a connected one
					// gets image 0.
					mImageComboLoggingBlock.Properties.Items.Add( new ImageComboBoxItem( loggingBlockData.Name, loggingBlockData.UUID, loggingBlockData.Disconnected ? 1 : 0 ) );
				}
			}
			else
			{
				// Add special entry - there ain't no logging blocks in the config!
				mImageComboLoggingBlock.Properties.Items.Add( new ImageComboBoxItem( Resources.MultimediaResources.NoLoggingBlockAvailable, "", 0 ) );
				// With no blocks, only the placeholder exists and logging-block triggering cannot
				// be chosen.
				mRBLoggingTrigger.Enabled = false;
			}
		}

		/// <summary>
		/// Unboxes each item value as int. If nothing matches, index 0 is selected, which is the
		/// "no" entry in the combos built here.
		/// </summary>
		private void SelectComboBoxItemByValue( ImageComboBoxEdit comboBox, int itemValue )
		{
			int index = 0;
			for ( int i = 0; i < comboBox.Properties.Items.Count; i++ )
			{
				if ( ( int ) comboBox.Properties.Items[i].Value == itemValue )
				{
					index = i;
					break;
				}
			}
			comboBox.SelectedIndex = index;
		}

		/// <summary>
		/// Equals on boxed values also compares their type, so a boxed int does not match a boxed
		/// InputVideoSource. Used for the string UUIDs of the logging combo.
		/// </summary>
		private void SelectComboBoxItemByValue( ImageComboBoxEdit comboBox, object itemValue )
		{
			int index = 0;
			for ( int i = 0; i < comboBox.Properties.Items.Count; i++ )
			{
				if ( comboBox.Properties.Items[i].Value.Equals( itemValue ) )
				{
					index = i;
					break;
				}
			}
			comboBox.SelectedIndex = index;
		}

		/// <summary>
		/// Devices held by other non-deleted windows are removed from the shared dictionaries;
		/// removing a key that is not present, such as -1, does nothing.
		/// </summary>
		private void FilterAvailableDevices()
		{
			// Remove devices that are already used by other windows.
			foreach ( MultimediaWindowConfig window in mAllWindowSettings.MultimediaWindows )
			{
				if ( !window.Equals( mWindowSettings ) && !window.Deleted )
				{
					VideoDevices.Remove( window.SelectedVideoDevice );
					AudioDevices.Remove( window.SelectedAudioDevice );
				}
			}
		}

		/// <summary>
		/// Encodes the video source and camera as one int. Camera device 2 reads as eVideoCamera +
		/// 2, and writing that value sets camera mode with device 2. Every value at or above
		/// eVideoCamera is decoded as a camera, so the other source values used here must be below
		/// it.
		/// </summary>
		private int OnlineSource
		{
			get 
			{
				if ( mWindowSettings.OnlineVideoSource != InputVideoSource.eVideoCamera )
				{
					return ( int ) mWindowSettings.OnlineVideoSource;
				}
				return ( int ) InputVideoSource.eVideoCamera + mWindowSettings.SelectedVideoDevice;
			}
			set
			{
				if ( value >= ( int ) InputVideoSource.eVideoCamera )
				{
					mWindowSettings.OnlineVideoSource = InputVideoSource.eVideoCamera;
					mWindowSettings.SelectedVideoDevice = value - ( int ) InputVideoSource.eVideoCamera;
				}
				else
				{
					mWindowSettings.OnlineVideoSource = ( InputVideoSource ) value;
					// Non-camera sources clear the device to -1 so no camera stays assigned to
					// this window.
					mWindowSettings.SelectedVideoDevice = -1;
				}
			}
		}

		#endregion

		#endregion
	}
}
