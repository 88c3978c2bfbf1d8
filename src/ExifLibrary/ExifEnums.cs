namespace ExifLibrary
{
	/// <summary>
	/// Inidicates the image file source data
	/// </summary>
	public enum FileSource : byte
	{
		/// <summary>
		/// Each underlying type matches the width of its tag in the file. Casting a read value
		/// never fails even when no member matches, so check Enum.IsDefined.
		/// </summary>
		DSC = 0x03
	};


	/// <summary>
	/// Indicates the scene of the image
	/// </summary>
	public enum SceneType : byte
	{
		DirectlyPhotographedImage = 0x01
	};


	/// <summary>
	/// Indicates ADCs compression mode
	/// </summary>
	public enum Compression : ushort
	{
		/// <summary>
		/// These are the codes stored in the tag, not a sequence, so do not renumber them to fill
		/// the gap.
		/// </summary>
		Uncompressed = 1,
		JPEGCompression = 6
	};


	/// <summary>
	/// Indicates the color space of the image data
	/// </summary>
	public enum PhotometricInterpretation : ushort
	{
		RGB = 2,
		YCbCr = 6
	};


	/// <summary>
	/// Indicates the image data arrangement
	/// </summary>
	public enum PlanarConfiguration : ushort
	{
		ChunkyFormat = 1,
		PlanarFormat = 2
	};


	/// <summary>
	/// Indicates the unit for measuring resolution
	/// </summary>
	public enum ResolutionUnit : ushort
	{
		/// <summary>
		/// No member is 0, so default(ResolutionUnit) matches no named value.
		/// </summary>
		Inches = 2,
		Centimeters = 3
	};


	/// <summary>
	/// Indicates the position of chrominance components
	/// </summary>
	public enum YCbCrPositioning : ushort
	{
		Centered = 1,
		CoSited = 2
	};


	/// <summary>
	/// Indicates the color space information
	/// </summary>
	public enum ColorSpace : ushort
	{
		sRGB = 1,

		/// <summary>
		/// Uncalibrated
		/// </summary>
		Uncalibrated = 0xffff
	};


	/// <summary>
	/// Indicates the use of special processing on image data
	/// </summary>
	public enum CustomRendered : ushort
	{
		/// <summary>
		/// Zero is every enum's default, so an unset field reads as NormalProcess.
		/// </summary>
		NormalProcess = 0,
		CustomProcess = 1
	};


	/// <summary>
	/// Indicates the exposure mode setting
	/// </summary>
	public enum ExposureMode : ushort
	{
		/// <summary>
		/// An unset field reads as Auto.
		/// </summary>
		Auto = 0,
		Manual = 1,
		AutoBracket = 2
	};


	/// <summary>
	/// Indicates the white balance mode setting
	/// </summary>
	public enum WhiteBalance : ushort
	{
		Auto = 0,
		Manual = 1
	};


	/// <summary>
	/// Indicates the type of scene that was shot
	/// </summary>
	public enum SceneCaptureType : ushort
	{
		Standard = 0,
		Landscape = 1,
		Portrait = 2,
		NightScene = 3
	};


	/// <summary>
	/// Indicates the degree of overall image gain adjustment
	/// </summary>
	public enum GainControl : ushort
	{
		/// <summary>
		/// An unset field reads as None.
		/// </summary>
		None = 0,
		LowGainUp = 1,
		HighGainUp = 2,
		LowGainDown = 3,
		HighGainDown = 4
	};


	/// <summary>
	/// Indicates the direction of contrast processing applied by the camera when the image was shot
	/// </summary>
	public enum Contrast : ushort
	{
		Normal = 0,
		Soft = 1,
		Hard = 2
	};


	/// <summary>
	/// Indicates the direction of saturation processing applied by the camera when the image was shot
	/// </summary>
	public enum Saturation : ushort
	{
		Normal = 0,
		Low = 1,
		High = 2
	};


	/// <summary>
	/// Indicates the direction of sharpness processing applied by the camera when the image was shot
	/// </summary>
	public enum Sharpness : ushort
	{
		Normal = 0,
		Soft = 1,
		Hard = 2
	};


	/// <summary>
	/// Indicates the distance to the subject
	/// </summary>
	public enum SubjectDistanceRange : ushort
	{
		/// <summary>
		/// Unknown = 0, so an unset field reads as Unknown rather than a real range.
		/// </summary>
		Unknown = 0,
		Macro = 1,
		CloseView = 2,
		DistantView = 3
	};

	/// <summary>
	/// These reference values are the bytes stored in the tag. No member is 0, so a default or
	/// empty value matches none.
	/// </summary>
	public enum GPSLatitudeRef : byte
	{
		/// <summary>
		/// Nothern latitude
		/// </summary>
		North = 78,

		/// <summary>
		/// Southern latitude
		/// </summary>
		South = 83
	};

	public enum GPSLongitudeRef : byte
	{
		/// <summary>
		/// Western longitude
		/// </summary>
		West = 87,

		/// <summary>
		/// Eastern longitude
		/// </summary>
		East = 69
	};

	/// <summary>
	/// AboveSeaLevel is 0, so an unset reference reads as above sea level.
	/// </summary>
	public enum GPSAltitudeRef : byte
	{
		/// <summary>
		/// The altitude is above sea level
		/// </summary>
		AboveSeaLevel = 0x00,

		/// <summary>
		/// The altitude is below sea level
		/// </summary>
		BelowSeaLevel = 0x01
	};

	/// <summary>
	/// Indicates whether differential correction is applied to the GPS receiver
	/// </summary>
	public enum GPSDifferential : ushort
	{
		/// <summary>
		/// Measurement without differential correction
		/// </summary>
		MeasurementWithoutDifferentialCorrection = 0,

		/// <summary>
		/// Differential correction is applied
		/// </summary>
		DifferentialCorrectionApplied = 1
	};


	/// <summary>
	/// Indicates the status of GPS measurement
	/// </summary>
	public enum GPSStatus : byte
	{
		/// <summary>
		/// Measurement is in progress (A)
		/// </summary>
		MeasurementInProgress = 0x41,

		/// <summary>
		/// Measurement interoperability (V)
		/// </summary>
		MeasurementInteroperability = 0x56
	};


	/// <summary>
	/// Indicates the measurement mode
	/// </summary>
	public enum GPSMeasureMode : byte
	{
		/// <summary>
		/// Two dimensional measurement
		/// </summary>
		TwoDimensional = 0x32,  // 2

		/// <summary>
		/// Three dimensional measurement
		/// </summary>
		ThreeDimensional = 0x33  // 3
	};


	/// <summary>
	/// Indicates the speed unit used to express GPS reciever speed of movement
	/// </summary>
	public enum GPSSpeedRef : byte
	{
		/// <summary>
		/// Kilometers per hour
		/// </summary>
		KilometersPerHour = 0x4B,

		/// <summary>
		/// Miles per hour
		/// </summary>
		MilesPerHour = 0x4D,

		/// <summary>
		/// Knots
		/// </summary>
		Knots = 0x4E
	};

	/// <summary>
	/// Indicates the reference for giving the direction of GPS receiver movement
	/// </summary>
	public enum GPSDirectionRef : byte
	{
		/// <summary>
		/// True direction
		/// </summary>
		TrueDirection = 0x54,

		/// <summary>
		/// Magnetic direction
		/// </summary>
		MagneticDirection = 0x4D
	};


	/// <summary>
	/// Indicates the unit used to express the distance to the focused subject (Km, miles, knots)
	/// </summary>
	public enum GPSDistanceRef : byte
	{
		/// <summary>
		/// Kilometers
		/// </summary>
		Kilometers = 0x4B,

		/// <summary>
		/// Miles
		/// </summary>
		Miles = 0x4D,

		/// <summary>
		/// Knots
		/// </summary>
		Knots = 0x4E,
	};
}
