namespace Vector.CANoe.Multimedia
{
	partial class MultimediaSettingsPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultimediaSettingsPage));
			this.mTitledGroupGeneral = new Vector.Common.Forms.TitledGroup();
			this.mNumSyncOffset = new Vector.CANoe.Multimedia.SpinEditExtended();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.mTxtMultimediaWindowName = new System.Windows.Forms.TextBox();
			this.mTitledGroupOnlineSource = new Vector.Common.Forms.TitledGroup();
			this.mImageComboOnlineAudioSource = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.mAudioSourceImages = new DevExpress.Utils.ImageCollection(this.components);
			this.mBtVideoStream = new System.Windows.Forms.Button();
			this.mBtAudioProperties = new System.Windows.Forms.Button();
			this.mBtVideoProperties = new System.Windows.Forms.Button();
			this.mImageComboOnlineVideoSource = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.mVideoSourceImages = new DevExpress.Utils.ImageCollection(this.components);
			this.mPathEditOnlineFile = new Vector.Common.Forms.PathEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.mTitledGroupRecorder = new Vector.Common.Forms.TitledGroup();
			this.mPathEditRecordFolder = new Vector.Common.Forms.PathEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.mImageComboLoggingBlock = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.mLoggingImages = new DevExpress.Utils.ImageCollection(this.components);
			this.mRBLoggingTrigger = new System.Windows.Forms.RadioButton();
			this.mRBVideoTrigger = new System.Windows.Forms.RadioButton();
			this.mBtCompressorProperties = new System.Windows.Forms.Button();
			this.mImageComboCompressor = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.mCompressorImages = new DevExpress.Utils.ImageCollection(this.components);
			this.mLblFilePathExample = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.mCBStartRecordOnMeasurementStart = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.mNumPostTriggerTime = new Vector.CANoe.Multimedia.SpinEditExtended();
			this.mCBRecorderActive = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.mNumPreTriggerTime = new Vector.CANoe.Multimedia.SpinEditExtended();
			this.label7 = new System.Windows.Forms.Label();
			this.mPathEditRecordFile = new Vector.Common.Forms.PathEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.mPanelPreview = new System.Windows.Forms.Panel();
			this.mTitledGroupPreview = new Vector.Common.Forms.TitledGroup();
			this.mPreviewPictureBox = new System.Windows.Forms.PictureBox();
			this.mCBDisplayPreview = new System.Windows.Forms.CheckBox();
			this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.mTitledGroupGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mNumSyncOffset.Properties)).BeginInit();
			this.mTitledGroupOnlineSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboOnlineAudioSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAudioSourceImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboOnlineVideoSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mVideoSourceImages)).BeginInit();
			this.mTitledGroupRecorder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboLoggingBlock.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLoggingImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboCompressor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCompressorImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNumPostTriggerTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNumPreTriggerTime.Properties)).BeginInit();
			this.mPanelPreview.SuspendLayout();
			this.mTitledGroupPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPreviewPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mTitledGroupGeneral
			// 
			this.mTitledGroupGeneral.AllowDrop = true;
			this.mTitledGroupGeneral.AutoSizeGroup = false;
			this.mTitledGroupGeneral.BackColor = System.Drawing.SystemColors.Window;
			this.mTitledGroupGeneral.Controls.Add(this.mNumSyncOffset);
			this.mTitledGroupGeneral.Controls.Add(this.label2);
			this.mTitledGroupGeneral.Controls.Add(this.label1);
			this.mTitledGroupGeneral.Controls.Add(this.mTxtMultimediaWindowName);
			resources.ApplyResources(this.mTitledGroupGeneral, "mTitledGroupGeneral");
			this.mErrorProvider.SetIconAlignment(this.mTitledGroupGeneral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTitledGroupGeneral.IconAlignment"))));
			this.mTitledGroupGeneral.Image = null;
			this.mTitledGroupGeneral.Name = "mTitledGroupGeneral";
			this.mTitledGroupGeneral.Click += new System.EventHandler(this.AnyControl_Validated);
			// 
			// mNumSyncOffset
			// 
			resources.ApplyResources(this.mNumSyncOffset, "mNumSyncOffset");
			this.mErrorProvider.SetIconAlignment(this.mNumSyncOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mNumSyncOffset.IconAlignment"))));
			this.mNumSyncOffset.Name = "mNumSyncOffset";
			this.mNumSyncOffset.Properties.AutoHeight = ((bool)(resources.GetObject("mNumSyncOffset.Properties.AutoHeight")));
			this.mNumSyncOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mNumSyncOffset.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.mNumSyncOffset.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.mNumSyncOffset.Properties.IsFloatValue = false;
			this.mNumSyncOffset.Properties.Mask.EditMask = resources.GetString("mNumSyncOffset.Properties.Mask.EditMask");
			this.mNumSyncOffset.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mNumSyncOffset.Properties.Mask.IgnoreMaskBlank")));
			this.mNumSyncOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mNumSyncOffset.Properties.Mask.MaskType")));
			this.mNumSyncOffset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mNumSyncOffset.Properties.Mask.SaveLiteral")));
			this.mNumSyncOffset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mNumSyncOffset.Properties.Mask.ShowPlaceHolders")));
			this.mNumSyncOffset.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.mNumSyncOffset.Properties.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.mNumSyncOffset.Properties.NullValuePrompt = resources.GetString("mNumSyncOffset.Properties.NullValuePrompt");
			this.mNumSyncOffset.EditValueChanged += new System.EventHandler(this.mNumSyncOffset_EditValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.mErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.label2.Name = "label2";
			this.label2.UseCompatibleTextRendering = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.mErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.label1.Name = "label1";
			this.label1.UseCompatibleTextRendering = true;
			// 
			// mTxtMultimediaWindowName
			// 
			resources.ApplyResources(this.mTxtMultimediaWindowName, "mTxtMultimediaWindowName");
			this.mErrorProvider.SetIconAlignment(this.mTxtMultimediaWindowName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTxtMultimediaWindowName.IconAlignment"))));
			this.mTxtMultimediaWindowName.Name = "mTxtMultimediaWindowName";
			this.mTxtMultimediaWindowName.TextChanged += new System.EventHandler(this.mTxtMultimediaWindowName_TextChanged);
			this.mTxtMultimediaWindowName.Validated += new System.EventHandler(this.AnyControl_Validated);
			// 
			// mTitledGroupOnlineSource
			// 
			this.mTitledGroupOnlineSource.AllowDrop = true;
			this.mTitledGroupOnlineSource.AutoSizeGroup = false;
			this.mTitledGroupOnlineSource.BackColor = System.Drawing.SystemColors.Window;
			this.mTitledGroupOnlineSource.Controls.Add(this.mImageComboOnlineAudioSource);
			this.mTitledGroupOnlineSource.Controls.Add(this.mBtVideoStream);
			this.mTitledGroupOnlineSource.Controls.Add(this.mBtAudioProperties);
			this.mTitledGroupOnlineSource.Controls.Add(this.mBtVideoProperties);
			this.mTitledGroupOnlineSource.Controls.Add(this.mImageComboOnlineVideoSource);
			this.mTitledGroupOnlineSource.Controls.Add(this.mPathEditOnlineFile);
			this.mTitledGroupOnlineSource.Controls.Add(this.label3);
			this.mTitledGroupOnlineSource.Controls.Add(this.label4);
			resources.ApplyResources(this.mTitledGroupOnlineSource, "mTitledGroupOnlineSource");
			this.mErrorProvider.SetIconAlignment(this.mTitledGroupOnlineSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTitledGroupOnlineSource.IconAlignment"))));
			this.mTitledGroupOnlineSource.Image = global::Vector.CANoe.Multimedia.Resources.MultimediaResources.Online;
			this.mTitledGroupOnlineSource.Name = "mTitledGroupOnlineSource";
			this.mTitledGroupOnlineSource.Click += new System.EventHandler(this.AnyControl_Validated);
			// 
			// mImageComboOnlineAudioSource
			// 
			resources.ApplyResources(this.mImageComboOnlineAudioSource, "mImageComboOnlineAudioSource");
			this.mErrorProvider.SetIconAlignment(this.mImageComboOnlineAudioSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mImageComboOnlineAudioSource.IconAlignment"))));
			this.mImageComboOnlineAudioSource.Name = "mImageComboOnlineAudioSource";
			this.mImageComboOnlineAudioSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mImageComboOnlineAudioSource.Properties.Buttons"))))});
			this.mImageComboOnlineAudioSource.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mImageComboOnlineAudioSource.Properties.GlyphAlignment")));
			this.mImageComboOnlineAudioSource.Properties.NullValuePrompt = resources.GetString("mImageComboOnlineAudioSource.Properties.NullValuePrompt");
			this.mImageComboOnlineAudioSource.Properties.SmallImages = this.mAudioSourceImages;
			this.mImageComboOnlineAudioSource.SelectedIndexChanged += new System.EventHandler(this.mImageComboOnlineAudioSource_SelectedIndexChanged);
			// 
			// mAudioSourceImages
			// 
			this.mAudioSourceImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("mAudioSourceImages.ImageStream")));
			this.mAudioSourceImages.Images.SetKeyName(0, "No.png");
			this.mAudioSourceImages.Images.SetKeyName(1, "Audio.png");
			// 
			// mBtVideoStream
			// 
			resources.ApplyResources(this.mBtVideoStream, "mBtVideoStream");
			this.mErrorProvider.SetIconAlignment(this.mBtVideoStream, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mBtVideoStream.IconAlignment"))));
			this.mBtVideoStream.Name = "mBtVideoStream";
			this.mBtVideoStream.UseVisualStyleBackColor = true;
			this.mBtVideoStream.Click += new System.EventHandler(this.mBtVideoStream_Click);
			// 
			// mBtAudioProperties
			// 
			resources.ApplyResources(this.mBtAudioProperties, "mBtAudioProperties");
			this.mErrorProvider.SetIconAlignment(this.mBtAudioProperties, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mBtAudioProperties.IconAlignment"))));
			this.mBtAudioProperties.Name = "mBtAudioProperties";
			this.mBtAudioProperties.UseVisualStyleBackColor = true;
			this.mBtAudioProperties.Click += new System.EventHandler(this.mBtAudioProperties_Click);
			// 
			// mBtVideoProperties
			// 
			resources.ApplyResources(this.mBtVideoProperties, "mBtVideoProperties");
			this.mErrorProvider.SetIconAlignment(this.mBtVideoProperties, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mBtVideoProperties.IconAlignment"))));
			this.mBtVideoProperties.Name = "mBtVideoProperties";
			this.mBtVideoProperties.UseVisualStyleBackColor = true;
			this.mBtVideoProperties.Click += new System.EventHandler(this.mBtVideoProperties_Click);
			// 
			// mImageComboOnlineVideoSource
			// 
			resources.ApplyResources(this.mImageComboOnlineVideoSource, "mImageComboOnlineVideoSource");
			this.mErrorProvider.SetIconAlignment(this.mImageComboOnlineVideoSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mImageComboOnlineVideoSource.IconAlignment"))));
			this.mImageComboOnlineVideoSource.Name = "mImageComboOnlineVideoSource";
			this.mImageComboOnlineVideoSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mImageComboOnlineVideoSource.Properties.Buttons"))))});
			this.mImageComboOnlineVideoSource.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mImageComboOnlineVideoSource.Properties.GlyphAlignment")));
			this.mImageComboOnlineVideoSource.Properties.NullValuePrompt = resources.GetString("mImageComboOnlineVideoSource.Properties.NullValuePrompt");
			this.mImageComboOnlineVideoSource.Properties.SmallImages = this.mVideoSourceImages;
			this.mImageComboOnlineVideoSource.SelectedIndexChanged += new System.EventHandler(this.mImageComboOnlineVideoSource_SelectedIndexChanged);
			// 
			// mVideoSourceImages
			// 
			this.mVideoSourceImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("mVideoSourceImages.ImageStream")));
			this.mVideoSourceImages.Images.SetKeyName(0, "No.png");
			this.mVideoSourceImages.Images.SetKeyName(1, "Video.png");
			this.mVideoSourceImages.Images.SetKeyName(2, "ImageFolder.png");
			this.mVideoSourceImages.Images.SetKeyName(3, "Camera.png");
			// 
			// mPathEditOnlineFile
			// 
			resources.ApplyResources(this.mPathEditOnlineFile, "mPathEditOnlineFile");
			this.mPathEditOnlineFile.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.mPathEditOnlineFile.DefaultExtension = "*.avi";
			this.mErrorProvider.SetIconAlignment(this.mPathEditOnlineFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mPathEditOnlineFile.IconAlignment"))));
			this.mPathEditOnlineFile.Name = "mPathEditOnlineFile";
			this.mPathEditOnlineFile.Path = "";
			this.mPathEditOnlineFile.PathChanged += new System.EventHandler(this.mPathEditOnlineFile_PathChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.mErrorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.label3.Name = "label3";
			this.label3.UseCompatibleTextRendering = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.mErrorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.label4.Name = "label4";
			this.label4.UseCompatibleTextRendering = true;
			// 
			// mTitledGroupRecorder
			// 
			this.mTitledGroupRecorder.AllowDrop = true;
			this.mTitledGroupRecorder.AutoSizeGroup = false;
			this.mTitledGroupRecorder.BackColor = System.Drawing.SystemColors.Window;
			this.mTitledGroupRecorder.Controls.Add(this.mPathEditRecordFolder);
			this.mTitledGroupRecorder.Controls.Add(this.label6);
			this.mTitledGroupRecorder.Controls.Add(this.mImageComboLoggingBlock);
			this.mTitledGroupRecorder.Controls.Add(this.mRBLoggingTrigger);
			this.mTitledGroupRecorder.Controls.Add(this.mRBVideoTrigger);
			this.mTitledGroupRecorder.Controls.Add(this.mBtCompressorProperties);
			this.mTitledGroupRecorder.Controls.Add(this.mImageComboCompressor);
			this.mTitledGroupRecorder.Controls.Add(this.mLblFilePathExample);
			this.mTitledGroupRecorder.Controls.Add(this.label5);
			this.mTitledGroupRecorder.Controls.Add(this.mCBStartRecordOnMeasurementStart);
			this.mTitledGroupRecorder.Controls.Add(this.label10);
			this.mTitledGroupRecorder.Controls.Add(this.mNumPostTriggerTime);
			this.mTitledGroupRecorder.Controls.Add(this.mCBRecorderActive);
			this.mTitledGroupRecorder.Controls.Add(this.label9);
			this.mTitledGroupRecorder.Controls.Add(this.mNumPreTriggerTime);
			this.mTitledGroupRecorder.Controls.Add(this.label7);
			this.mTitledGroupRecorder.Controls.Add(this.mPathEditRecordFile);
			this.mTitledGroupRecorder.Controls.Add(this.label8);
			resources.ApplyResources(this.mTitledGroupRecorder, "mTitledGroupRecorder");
			this.mErrorProvider.SetIconAlignment(this.mTitledGroupRecorder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTitledGroupRecorder.IconAlignment"))));
			this.mTitledGroupRecorder.Image = global::Vector.CANoe.Multimedia.Resources.MultimediaResources.VideoFileRec;
			this.mTitledGroupRecorder.Name = "mTitledGroupRecorder";
			this.mTitledGroupRecorder.Click += new System.EventHandler(this.AnyControl_Validated);
			// 
			// mPathEditRecordFolder
			// 
			resources.ApplyResources(this.mPathEditRecordFolder, "mPathEditRecordFolder");
			this.mPathEditRecordFolder.BrowseFolder = true;
			this.mErrorProvider.SetIconAlignment(this.mPathEditRecordFolder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mPathEditRecordFolder.IconAlignment"))));
			this.mPathEditRecordFolder.Name = "mPathEditRecordFolder";
			this.mPathEditRecordFolder.Path = "";
			this.mPathEditRecordFolder.PathChanged += new System.EventHandler(this.mPathEditRecordFolder_PathChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// mImageComboLoggingBlock
			// 
			resources.ApplyResources(this.mImageComboLoggingBlock, "mImageComboLoggingBlock");
			this.mErrorProvider.SetIconAlignment(this.mImageComboLoggingBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mImageComboLoggingBlock.IconAlignment"))));
			this.mImageComboLoggingBlock.Name = "mImageComboLoggingBlock";
			this.mImageComboLoggingBlock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mImageComboLoggingBlock.Properties.Buttons"))))});
			this.mImageComboLoggingBlock.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mImageComboLoggingBlock.Properties.GlyphAlignment")));
			this.mImageComboLoggingBlock.Properties.SmallImages = this.mLoggingImages;
			this.mImageComboLoggingBlock.SelectedIndexChanged += new System.EventHandler(this.mImageComboLoggingBlock_SelectedIndexChanged);
			// 
			// mLoggingImages
			// 
			this.mLoggingImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("mLoggingImages.ImageStream")));
			this.mLoggingImages.Images.SetKeyName(0, "LoggingBlockActivated.png");
			this.mLoggingImages.Images.SetKeyName(1, "LoggingBlockDeActivated.png");
			// 
			// mRBLoggingTrigger
			// 
			resources.ApplyResources(this.mRBLoggingTrigger, "mRBLoggingTrigger");
			this.mRBLoggingTrigger.Name = "mRBLoggingTrigger";
			this.mRBLoggingTrigger.TabStop = true;
			this.mRBLoggingTrigger.UseVisualStyleBackColor = true;
			// 
			// mRBVideoTrigger
			// 
			resources.ApplyResources(this.mRBVideoTrigger, "mRBVideoTrigger");
			this.mRBVideoTrigger.Name = "mRBVideoTrigger";
			this.mRBVideoTrigger.TabStop = true;
			this.mRBVideoTrigger.UseVisualStyleBackColor = true;
			this.mRBVideoTrigger.CheckedChanged += new System.EventHandler(this.RecorderTriggerChanged);
			// 
			// mBtCompressorProperties
			// 
			resources.ApplyResources(this.mBtCompressorProperties, "mBtCompressorProperties");
			this.mErrorProvider.SetIconAlignment(this.mBtCompressorProperties, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mBtCompressorProperties.IconAlignment"))));
			this.mBtCompressorProperties.Name = "mBtCompressorProperties";
			this.mBtCompressorProperties.UseVisualStyleBackColor = true;
			this.mBtCompressorProperties.Click += new System.EventHandler(this.mBtCompressorProperties_Click);
			// 
			// mImageComboCompressor
			// 
			resources.ApplyResources(this.mImageComboCompressor, "mImageComboCompressor");
			this.mErrorProvider.SetIconAlignment(this.mImageComboCompressor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mImageComboCompressor.IconAlignment"))));
			this.mImageComboCompressor.Name = "mImageComboCompressor";
			this.mImageComboCompressor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mImageComboCompressor.Properties.Buttons"))))});
			this.mImageComboCompressor.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mImageComboCompressor.Properties.GlyphAlignment")));
			this.mImageComboCompressor.Properties.NullValuePrompt = resources.GetString("mImageComboCompressor.Properties.NullValuePrompt");
			this.mImageComboCompressor.Properties.SmallImages = this.mCompressorImages;
			this.mImageComboCompressor.SelectedIndexChanged += new System.EventHandler(this.mImageComboCompressor_SelectedIndexChanged);
			// 
			// mCompressorImages
			// 
			this.mCompressorImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("mCompressorImages.ImageStream")));
			this.mCompressorImages.Images.SetKeyName(0, "No.png");
			this.mCompressorImages.Images.SetKeyName(1, "VideoCompressor.png");
			// 
			// mLblFilePathExample
			// 
			resources.ApplyResources(this.mLblFilePathExample, "mLblFilePathExample");
			this.mLblFilePathExample.BackColor = System.Drawing.SystemColors.Window;
			this.mLblFilePathExample.Name = "mLblFilePathExample";
			this.mLblFilePathExample.SizeChanged += new System.EventHandler(this.mLblFilePathExample_SizeChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.mErrorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
			this.label5.Name = "label5";
			this.label5.UseCompatibleTextRendering = true;
			// 
			// mCBStartRecordOnMeasurementStart
			// 
			resources.ApplyResources(this.mCBStartRecordOnMeasurementStart, "mCBStartRecordOnMeasurementStart");
			this.mErrorProvider.SetIconAlignment(this.mCBStartRecordOnMeasurementStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mCBStartRecordOnMeasurementStart.IconAlignment"))));
			this.mCBStartRecordOnMeasurementStart.Name = "mCBStartRecordOnMeasurementStart";
			this.mCBStartRecordOnMeasurementStart.UseCompatibleTextRendering = true;
			this.mCBStartRecordOnMeasurementStart.UseVisualStyleBackColor = true;
			this.mCBStartRecordOnMeasurementStart.CheckedChanged += new System.EventHandler(this.mCBStartRecordOnMeasurementStart_CheckedChanged);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// mNumPostTriggerTime
			// 
			resources.ApplyResources(this.mNumPostTriggerTime, "mNumPostTriggerTime");
			this.mErrorProvider.SetIconAlignment(this.mNumPostTriggerTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mNumPostTriggerTime.IconAlignment"))));
			this.mNumPostTriggerTime.Name = "mNumPostTriggerTime";
			this.mNumPostTriggerTime.Properties.AutoHeight = ((bool)(resources.GetObject("mNumPostTriggerTime.Properties.AutoHeight")));
			this.mNumPostTriggerTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mNumPostTriggerTime.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.mNumPostTriggerTime.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.mNumPostTriggerTime.Properties.IsFloatValue = false;
			this.mNumPostTriggerTime.Properties.Mask.EditMask = resources.GetString("mNumPostTriggerTime.Properties.Mask.EditMask");
			this.mNumPostTriggerTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mNumPostTriggerTime.Properties.Mask.IgnoreMaskBlank")));
			this.mNumPostTriggerTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mNumPostTriggerTime.Properties.Mask.MaskType")));
			this.mNumPostTriggerTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mNumPostTriggerTime.Properties.Mask.SaveLiteral")));
			this.mNumPostTriggerTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mNumPostTriggerTime.Properties.Mask.ShowPlaceHolders")));
			this.mNumPostTriggerTime.Properties.MaxValue = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.mNumPostTriggerTime.Properties.MinValue = new decimal(new int[] {
            -2147483648,
			0,
			0,
            -2147483648});
			this.mNumPostTriggerTime.Properties.NullValuePrompt = resources.GetString("mNumPostTriggerTime.Properties.NullValuePrompt");
			this.mNumPostTriggerTime.EditValueChanged += new System.EventHandler(this.mNumPostTriggerTime_EditValueChanged);
			// 
			// mCBRecorderActive
			// 
			resources.ApplyResources(this.mCBRecorderActive, "mCBRecorderActive");
			this.mCBRecorderActive.Name = "mCBRecorderActive";
			this.mCBRecorderActive.UseVisualStyleBackColor = true;
			this.mCBRecorderActive.CheckedChanged += new System.EventHandler(this.mCBRecorderActive_CheckedChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.label9.UseCompatibleTextRendering = true;
			// 
			// mNumPreTriggerTime
			// 
			resources.ApplyResources(this.mNumPreTriggerTime, "mNumPreTriggerTime");
			this.mErrorProvider.SetIconAlignment(this.mNumPreTriggerTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mNumPreTriggerTime.IconAlignment"))));
			this.mNumPreTriggerTime.Name = "mNumPreTriggerTime";
			this.mNumPreTriggerTime.Properties.AutoHeight = ((bool)(resources.GetObject("mNumPreTriggerTime.Properties.AutoHeight")));
			this.mNumPreTriggerTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mNumPreTriggerTime.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.mNumPreTriggerTime.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.mNumPreTriggerTime.Properties.IsFloatValue = false;
			this.mNumPreTriggerTime.Properties.Mask.EditMask = resources.GetString("mNumPreTriggerTime.Properties.Mask.EditMask");
			this.mNumPreTriggerTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mNumPreTriggerTime.Properties.Mask.IgnoreMaskBlank")));
			this.mNumPreTriggerTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mNumPreTriggerTime.Properties.Mask.MaskType")));
			this.mNumPreTriggerTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mNumPreTriggerTime.Properties.Mask.SaveLiteral")));
			this.mNumPreTriggerTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mNumPreTriggerTime.Properties.Mask.ShowPlaceHolders")));
			this.mNumPreTriggerTime.Properties.MaxValue = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.mNumPreTriggerTime.Properties.MinValue = new decimal(new int[] {
            -2147483648,
			0,
			0,
            -2147483648});
			this.mNumPreTriggerTime.Properties.NullValuePrompt = resources.GetString("mNumPreTriggerTime.Properties.NullValuePrompt");
			this.mNumPreTriggerTime.EditValueChanged += new System.EventHandler(this.mNumPreTriggerTime_EditValueChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.UseCompatibleTextRendering = true;
			// 
			// mPathEditRecordFile
			// 
			resources.ApplyResources(this.mPathEditRecordFile, "mPathEditRecordFile");
			this.mPathEditRecordFile.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.mPathEditRecordFile.BrowseButtonEnabled = false;
			this.mPathEditRecordFile.FieldCodeMenuButtonEnabled = true;
			this.mErrorProvider.SetIconAlignment(this.mPathEditRecordFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mPathEditRecordFile.IconAlignment"))));
			this.mPathEditRecordFile.Name = "mPathEditRecordFile";
			this.mPathEditRecordFile.Path = "";
			this.mPathEditRecordFile.PathChanged += new System.EventHandler(this.mPathEditRecordFile_PathChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.mErrorProvider.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
			this.label8.Name = "label8";
			this.label8.UseCompatibleTextRendering = true;
			// 
			// mPanelPreview
			// 
			this.mPanelPreview.Controls.Add(this.mTitledGroupPreview);
			resources.ApplyResources(this.mPanelPreview, "mPanelPreview");
			this.mErrorProvider.SetIconAlignment(this.mPanelPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mPanelPreview.IconAlignment"))));
			this.mPanelPreview.Name = "mPanelPreview";
			// 
			// mTitledGroupPreview
			// 
			this.mTitledGroupPreview.AllowDrop = true;
			this.mTitledGroupPreview.AutoSizeGroup = false;
			this.mTitledGroupPreview.BackColor = System.Drawing.SystemColors.Window;
			this.mTitledGroupPreview.Controls.Add(this.mPreviewPictureBox);
			this.mTitledGroupPreview.Controls.Add(this.mCBDisplayPreview);
			resources.ApplyResources(this.mTitledGroupPreview, "mTitledGroupPreview");
			this.mErrorProvider.SetIconAlignment(this.mTitledGroupPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTitledGroupPreview.IconAlignment"))));
			this.mTitledGroupPreview.Image = null;
			this.mTitledGroupPreview.Name = "mTitledGroupPreview";
			this.mTitledGroupPreview.Click += new System.EventHandler(this.AnyControl_Validated);
			// 
			// mPreviewPictureBox
			// 
			resources.ApplyResources(this.mPreviewPictureBox, "mPreviewPictureBox");
			this.mPreviewPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mErrorProvider.SetIconAlignment(this.mPreviewPictureBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mPreviewPictureBox.IconAlignment"))));
			this.mPreviewPictureBox.Name = "mPreviewPictureBox";
			this.mPreviewPictureBox.TabStop = false;
			// 
			// mCBDisplayPreview
			// 
			resources.ApplyResources(this.mCBDisplayPreview, "mCBDisplayPreview");
			this.mCBDisplayPreview.Checked = true;
			this.mCBDisplayPreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mErrorProvider.SetIconAlignment(this.mCBDisplayPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mCBDisplayPreview.IconAlignment"))));
			this.mCBDisplayPreview.Name = "mCBDisplayPreview";
			this.mCBDisplayPreview.UseCompatibleTextRendering = true;
			this.mCBDisplayPreview.UseVisualStyleBackColor = true;
			this.mCBDisplayPreview.CheckedChanged += new System.EventHandler(this.mCBDisplayPreview_CheckedChanged);
			// 
			// mErrorProvider
			// 
			this.mErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.mErrorProvider.ContainerControl = this;
			// 
			// MultimediaSettingsPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.mTitledGroupRecorder);
			this.Controls.Add(this.mTitledGroupOnlineSource);
			this.Controls.Add(this.mTitledGroupGeneral);
			this.Controls.Add(this.mPanelPreview);
			this.mErrorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this.Name = "MultimediaSettingsPage";
			this.mTitledGroupGeneral.ResumeLayout(false);
			this.mTitledGroupGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mNumSyncOffset.Properties)).EndInit();
			this.mTitledGroupOnlineSource.ResumeLayout(false);
			this.mTitledGroupOnlineSource.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboOnlineAudioSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAudioSourceImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboOnlineVideoSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mVideoSourceImages)).EndInit();
			this.mTitledGroupRecorder.ResumeLayout(false);
			this.mTitledGroupRecorder.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboLoggingBlock.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLoggingImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mImageComboCompressor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCompressorImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNumPostTriggerTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNumPreTriggerTime.Properties)).EndInit();
			this.mPanelPreview.ResumeLayout(false);
			this.mTitledGroupPreview.ResumeLayout(false);
			this.mTitledGroupPreview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPreviewPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Vector.Common.Forms.TitledGroup mTitledGroupGeneral;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox mTxtMultimediaWindowName;
		private Vector.Common.Forms.TitledGroup mTitledGroupOnlineSource;
		private Vector.Common.Forms.PathEdit mPathEditOnlineFile;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Vector.Common.Forms.TitledGroup mTitledGroupRecorder;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox mCBStartRecordOnMeasurementStart;
		private Vector.Common.Forms.PathEdit mPathEditRecordFile;
		private Vector.Common.Forms.PathEdit mPathEditRecordFolder;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraEditors.ImageComboBoxEdit mImageComboOnlineAudioSource;
		private System.Windows.Forms.Button mBtVideoStream;
		private System.Windows.Forms.Button mBtAudioProperties;
		private System.Windows.Forms.Button mBtVideoProperties;
		private DevExpress.XtraEditors.ImageComboBoxEdit mImageComboOnlineVideoSource;
		private DevExpress.XtraEditors.ImageComboBoxEdit mImageComboCompressor;
		private System.Windows.Forms.Panel mPanelPreview;
		private Vector.Common.Forms.TitledGroup mTitledGroupPreview;
		private System.Windows.Forms.PictureBox mPreviewPictureBox;
		private System.Windows.Forms.CheckBox mCBDisplayPreview;
		private SpinEditExtended mNumSyncOffset;
		private System.Windows.Forms.ErrorProvider mErrorProvider;
		private System.Windows.Forms.Button mBtCompressorProperties;
		private DevExpress.Utils.ImageCollection mVideoSourceImages;
		private DevExpress.Utils.ImageCollection mAudioSourceImages;
		private DevExpress.Utils.ImageCollection mCompressorImages;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox mCBRecorderActive;
		private System.Windows.Forms.Label label9;
		private SpinEditExtended mNumPostTriggerTime;
		private SpinEditExtended mNumPreTriggerTime;
		private DevExpress.XtraEditors.ImageComboBoxEdit mImageComboLoggingBlock;
		private System.Windows.Forms.RadioButton mRBLoggingTrigger;
		private System.Windows.Forms.RadioButton mRBVideoTrigger;
		private System.Windows.Forms.Label mLblFilePathExample;
		private System.Windows.Forms.Label label10;
		private DevExpress.Utils.ImageCollection mLoggingImages;
		private System.Windows.Forms.Label label6;
	}
}
