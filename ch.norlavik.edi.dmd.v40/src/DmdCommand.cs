/*
 * Gives symbolic names to integer codes as public compile-time constants on a class with no other
 * members, so callers can write DmdCommand.WAIT_TIME instead of a bare 10. The declaration order
 * groups related names, not values, and the values run from 0 to 1540 with many gaps, so finding a
 * free code means searching the whole list. Because the fields are const, the C# compiler copies
 * each value into every caller at build time. Changing a number here does not affect an
 * already-built assembly that uses it until that assembly is rebuilt.
 */
namespace ch.norlavik.edi.dmd.v40
{
	/// <summary>
	/// Holds no instance state; every member is a constant reached through the type name, even
	/// though the class is neither static nor sealed.
	/// </summary>
	public class DmdCommand
	{
		/// <summary>
		/// Zero is also default(int), so an int field or array slot that was never assigned reads
		/// as STOP_SEQUENCE; telling "no command yet" apart from this code needs separate tracking.
		/// </summary>
		public const int STOP_SEQUENCE = 0;
		public const int SET_USER_POSITION = 22;
		public const int JUMP_LABEL = 26;
		public const int START_MVT = 25;
		public const int SET_LOCAL_TIME = 27;
		public const int USER_STRETCH = 30;
		public const int START_CSM = 224;
		public const int STOP_CSM = 225;
		public const int START_DOWNLOAD_FILE = 226;
		public const int START_UPLOAD_FILE = 227;
		public const int GET_FILE_SIZE = 228;
		public const int STOP_MOTOR_EMCY = 18;
		public const int CLEAR_USER_VAR = 17;
		public const int CLEAR_CALL_STACK = 34;
		public const int CLEAR_WAIT_STATE = 180;
		public const int INPUT_START_MVT = 33;
		public const int HOMING_SYNCHRONISED = 41;
		public const int DRIVE_SAVE = 48;
		public const int DRIVE_RESTORE = 49;
		public const int DRIVE_NEW = 78;
		public const int ENTER_DOWNLOAD = 42;
		public const int INI_START = 44;
		public const int HOMING_START = 45;
		public const int SEARCH_LIMIT_STROKE = 46;
		public const int JUMP_BIT_SET = 36;
		public const int JUMP_BIT_CLEAR = 37;
		public const int WAIT_FC = 14;
		public const int WAIT_AXIS_BUSY = 13;
		public const int WAIT_LOWER = 52;
		public const int WAIT_GREATER = 53;
		public const int WAIT_BIT_CLEAR = 54;
		public const int WAIT_BIT_SET = 55;
		public const int WAIT_SGN_LOWER = 56;
		public const int WAIT_SGN_GREATER = 57;
		/// <summary>
		/// The other WAIT_ names sit at 8 to 15 and 52 to 57, but WAIT_MARK takes 513 and
		/// WAIT_IN_WINDOW_ZXT below takes 488, so a range check over the low WAIT values would miss
		/// both.
		/// </summary>
		public const int WAIT_MARK = 513;
		public const int WAIT_MOVEMENT = 8;
		public const int WAIT_POSITION = 9;
		public const int WAIT_TIME = 10;
		public const int WAIT_IN_WINDOW = 11;
		public const int WAIT_IN_WINDOW_ZXT = 488;
		public const int WAIT_DATA = 15;
		public const int RESET_DRIVE = 88;
		public const int RESET_ERROR = 79;
		public const int SET_VERSION = 20;
		public const int SET_FC = 303;
		public const int NEW_FC = 305;
		public const int SET_FC_NO_MOV = 306;
		public const int RESET_FC = 304;
		public const int PROFILED_MOVE = 60;
		public const int SET_PROFILED_MOVEMENT_PARAM = 61;
		public const int RELATIVE_PROFILED_MOVE = 62;
		public const int SET_ADVANCED_FILTER = 63;
		public const int REMAP_MONITORING = 505;
		public const int SET_ADVANCED_FILTER_RX = 489;
		public const int SET_ADVANCED_FILTER_RY = 487;
		public const int RMVETILT = 481;
		public const int SETTILT = 483;
		public const int STETILT = 486;
		/// <summary>
		/// MODULO_REGISTER is listed first but takes 101, one past the unbroken run 91 to 100
		/// filled by ADD_ through XOR_NOT_; the INVERT_ and SHIFT_ names that follow use 172 to 174
		/// instead.
		/// </summary>
		public const int MODULO_REGISTER = 101;
		public const int ADD_REGISTER = 91;
		public const int SUBSTRACT_REGISTER = 92;
		public const int MULTIPLY_REGISTER = 93;
		public const int DIVIDE_REGISTER = 94;
		public const int AND_REGISTER = 95;
		public const int OR_REGISTER = 96;
		public const int AND_NOT_REGISTER = 97;
		public const int OR_NOT_REGISTER = 98;
		public const int XOR_REGISTER = 99;
		public const int XOR_NOT_REGISTER = 100;
		public const int INVERT_REGISTER = 174;
		public const int SHIFT_RIGHT_REGISTER = 172;
		public const int SHIFT_LEFT_REGISTER = 173;
		public const int ENABLE_DISABLE_M_TRIGGER = 103;
		public const int ENABLE_DISABLE_TRIGGER = 104;
		public const int ENABLE_DISABLE_TRIGGER_STATUS = 107;
		public const int INIT_TRIGGER_OUTPUT = 106;
		public const int START_STOP_PULSE_GENERATOR = 105;
		public const int TRM2D = 108;
		public const int CHANGE_AXIS = 109;
		public const int CHANGE_POWER = 124;
		public const int CONV_REGISTER = 122;
		public const int SET_REGISTER = 123;
		public const int SET_REGISTER_DEPTH = 125;
		public const int SET_RANGE = 126;
		public const int SET_SEVERAL_REGISTERS = 127;
		public const int AUTO_CONFIG_CL = 150;
		public const int IF_EQUAL = 151;
		public const int IF_NOT_EQUAL = 152;
		public const int IF_LOWER = 153;
		public const int IF_GREATER = 154;
		public const int IF_LOWER_OR_EQUAL = 155;
		public const int IF_GREATER_OR_EQUAL = 156;
		/// <summary>
		/// From here through EIOSTA the values lie between 720 and 766 and are declared out of
		/// numeric order (GETEREG 726 comes before SETEREG 725); 723, 724, 727 to 729, 739, 744,
		/// 747 to 749, 751, 752, 756 and 759 are unused within that span.
		/// </summary>
		public const int GETEREG = 726;
		public const int SETEREG = 725;
		public const int SETDOUT = 736;
		public const int RSTDOUT = 737;
		public const int GETDOUT = 735;
		public const int GETDINS = 738;
		public const int SETEAOUTR = 730;
		public const int SETEAOUTC = 731;
		public const int GETEAOUTR = 740;
		public const int GETEAOUTRS = 742;
		public const int GETEAOUTC = 741;
		public const int GETEAOUTCS = 743;
		public const int GETEAINRS = 745;
		public const int GETEAINCS = 746;
		public const int SETMDOUT = 733;
		public const int GETMDOUT = 732;
		public const int GETMDINS = 734;
		public const int SETMEDOUT = 763;
		public const int GETMEDOUT = 757;
		public const int GETMEDINS = 758;
		public const int SETEDOUT = 761;
		public const int GETEDOUT = 760;
		public const int RSTEDOUT = 762;
		public const int GETEDINS = 765;
		public const int GETEDOUTS = 764;
		public const int GETMEDOUTS = 766;
		public const int EIOMAXURST = 755;
		public const int EIOWDSTP = 721;
		public const int EIOWDEN = 720;
		public const int EIOWDTIME = 722;
		public const int RIC = 753;
		public const int RCT = 754;
		public const int EIOSTA = 750;
		public const int MVETILT = 480;
		/// <summary>
		/// Names starting with IPOL_ take 552 to 556, 653 to 657, 662 and values from 1025 to 1057,
		/// and no other name falls inside 1025 to 1057; more IPOL_ names are declared further down
		/// from IPOL_USPEED on, so they are not all in one block.
		/// </summary>
		public const int IPOL_SET = 552;
		public const int IPOL_ABS_MODE = 555;
		public const int IPOL_ABS_COORDS = 556;
		public const int IPOL_BEGIN = 553;
		public const int IPOL_END = 554;
		public const int IPOL_STOP_SMOOTH = 653;
		public const int IPOL_CONTINUE = 654;
		public const int IPOL_CLEAR_BUFFER = 657;
		public const int IPOL_BEGIN_CONCATENATION = 1030;
		public const int IPOL_END_CONCATENATION = 1031;
		public const int IPOL_STOP_EMCY = 656;
		public const int IPOL_UNLOCK = 655;
		public const int IPOL_LINE = 1025;
		public const int IPOL_ULINE = 1033;
		public const int IPOL_LKT = 1032;
		public const int IPOL_CIRCLE_CCW_R2D = 1027;
		public const int IPOL_CIRCLE_CCW_C2D = 1041;
		public const int IPOL_CIRCLE_CW_R2D = 1026;
		public const int IPOL_CIRCLE_CW_C2D = 1040;
		public const int IPOL_PVT = 1028;
		public const int IPOL_PT = 1045;
		public const int IPOL_MARK = 1039;
		public const int IPOL_PVT_UPDATE = 662;
		public const int IPOL_LOCK = 1044;
		public const int IPOL_WAIT_TIME = 1029;
		public const int IPOL_TAN_VELOCITY = 1035;
		public const int IPOL_TAN_ACCELERATION = 1036;
		public const int IPOL_TAN_DECELERATION = 1037;
		public const int IPOL_TAN_JERK_TIME = 1038;
		public const int STOP_MOTOR_SMOOTH = 70;
		public const int SUBROUTINE_RETURN = 69;
		public const int CALL_SUBROUTINE = 68;
		public const int DBG_SEQ_BRKP_AT = 141;
		public const int DBG_SEQ_BRKP_EVERYWHERE = 142;
		public const int DBG_SEQ_CONTINUE = 140;
		/// <summary>
		/// DBG_SEQ_EXIT_DEBUG and DBG_SEQ_BRK_THREAD both equal 143, the only shared value in this
		/// class. A switch cannot give them separate case labels, and a received 143 cannot be
		/// mapped back to a single name.
		/// </summary>
		public const int DBG_SEQ_EXIT_DEBUG = 143;
		public const int DBG_SEQ_BRK_THREAD = 143;
		public const int ASSIGN_READ_SLOT = 231;
		public const int ASSIGN_WRITE_SLOT = 232;
		public const int GET_SLOT = 530;
		public const int FREE_SLOT = 531;
		public const int MAPPING_MSI = 190;
		public const int MAPPING_MSV = 191;
		public const int MAPPING_MDT = 192;
		public const int MAPPING_MCT = 193;
		public const int MAPPING_MMO = 194;
		public const int MAPPING_MDA = 195;
		public const int MAPPING_MSR = 196;
		public const int MAPPING_MTP = 197;
		public const int MAPPING_MTU = 198;
		public const int MAPPING_MAM = 199;
		public const int MAPPING_MCS = 200;
		public const int MAPPING_ASP = 234;
		public const int HARDWARE_RESET = 600;
		public const int IPOL_USPEED = 1049;
		public const int IPOL_UTIME = 1050;
		public const int IPOL_MATRIX_TRANSLATE = 1054;
		public const int IPOL_MATRIX_SCALE = 1055;
		public const int IPOL_MATRIX_ROTATE = 1056;
		public const int IPOL_MATRIX_SHEAR = 1057;
		public const int STOP_SEQ_MOTOR_EMCY = 120;
		public const int STOP_SEQ_MOTOR_SMOOTH = 121;
		public const int STOP_SEQ_POWER_OFF = 119;
		/// <summary>
		/// The vector-parameter and NDOF names fill 1536 to 1540, the highest codes here, with
		/// PROFILED_MOVE_NDOF at 1539 and PROFILED_NDOF at 1540.
		/// </summary>
		public const int SET_VECTOR_PARAM_MASK = 1538;
		public const int SET_VECTOR_PARAM = 1537;
		public const int PARAMETER_SWITCH = 1536;
		public const int IPOL_USPEED_AXISMASK = 1053;
		public const int IPOL_URELATIVE = 1051;
		public const int IPOL_DISABLE_UCONCATENATION = 1052;
		public const int PROFILED_NDOF = 1540;
		public const int PROFILED_MOVE_NDOF = 1539;
		/// <summary>
		/// UPLOAD_DATA, DOWNLOAD_DATA, START_FIRMWARE and the START_UPLOAD_/START_DOWNLOAD_ names
		/// below sit between 239 and 253; START_DOWNLOAD_FILE, START_UPLOAD_FILE and GET_FILE_SIZE
		/// above use 226 to 228 instead.
		/// </summary>
		public const int UPLOAD_DATA = 251;
		public const int DOWNLOAD_DATA = 250;
		public const int WRITE_DATA = 506;
		public const int WIND_EVENT = 502;
		public const int SNIPPET_DATA_SELECTION = 503;
		public const int TRP_DEL = 501;
		public const int TRP_ADD = 500;
		public const int TRP_UNLOCK = 504;
		public const int MD5_SUM = 510;
		public const int START_DOWNLOAD_PARAMETER = 248;
		public const int START_UPLOAD_PARAMETER = 249;
		public const int START_UPLOAD_TRACE = 247;
		public const int START_DOWNLOAD_SEQUENCE = 245;
		public const int START_UPLOAD_SEQUENCE = 246;
		public const int START_UPLOAD_STREAM_FIRMWARE = 242;
		public const int START_DOWNLOAD_STREAM_FIRMWARE = 240;
		public const int START_UPLOAD_MEMORY = 239;
		public const int START_FIRMWARE = 244;
		public const int START_UPLOAD_METADATA = 253;
		public const int STEP_POSITIVE = 114;
		public const int STEP_NEGATIVE = 115;
		public const int STEP_ABSOLUTE = 129;
		public const int FCON = 300;
		public const int FCOFF = 301;
		/// <summary>
		/// The SPI_ names, together with START_BURST, WAIT_BURST, START_CYCLIC and STOP_CYCLIC,
		/// fill 580 to 591 without gaps; SPI_RST is declared last, though its 589 falls between
		/// WAIT_BURST and START_CYCLIC.
		/// </summary>
		public const int SPI_CONNECT = 580;
		public const int SPI_DISCONNECT = 581;
		public const int SPI_READ = 582;
		public const int SPI_WRITE = 583;
		public const int SPI_READ_WRITE = 584;
		public const int SPI_CONFIG_CYCLIC = 585;
		public const int SPI_CONFIG_BURST = 586;
		public const int START_BURST = 587;
		public const int WAIT_BURST = 588;
		public const int START_CYCLIC = 590;
		public const int STOP_CYCLIC = 591;
		public const int SPI_RST = 589;
	}

}
