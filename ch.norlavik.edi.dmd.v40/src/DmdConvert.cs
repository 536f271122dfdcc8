/*
 * Names integer codes as public constants on a class with no other members. Apart from repeated
 * aliases, values count up by one in declaration order from 0 to 70, then become sparse up to 127.
 * Several names share a value, so a code read back cannot always be turned into one name. All
 * values lie in 0 to 127, so each fits in one signed byte, and as with any const, callers get the
 * value built in when they compile.
 */
namespace ch.norlavik.edi.dmd.v40
{
	public class DmdConvert
	{
		/// <summary>
		/// DWORD is 0, the default of an int, so an unset int field reads as DWORD.
		/// </summary>
		public const int DWORD = 0;
		public const int BOOL = 1;
		public const int INT = 2;
		/// <summary>
		/// K14, K8 and LONG all equal 3, so a switch on these constants can hold only one of them
		/// as a case label.
		/// </summary>
		public const int K14 = 3;
		public const int K8 = 3;
		public const int LONG = 3;
		public const int STRING = 4;
		public const int FLOAT = 5;
		public const int KFLOAT = 6;
		public const int M29 = 7;
		public const int CTRL_CUR2 = 8;
		public const int UPI2 = 9;
		public const int UPI = 10;
		public const int USI = 11;
		public const int UAI = 12;
		public const int IP_ADDRESS = 13;
		public const int CTRL_CUR2T = 14;
		public const int DPI = 15;
		public const int DSI = 16;
		public const int DAI = 17;
		public const int DPI2 = 18;
		public const int CUR2T_V2 = 19;
		public const int C13 = 20;
		public const int C14 = 21;
		public const int C29 = 22;
		public const int PLTI_INV = 23;
		public const int CUR = 24;
		public const int CUR2 = 25;
		public const int CUR2T = 26;
		public const int POLE_FREQ = 27;
		public const int M82 = 28;
		public const int CUR_NM = 29;
		/// <summary>
		/// MLTI and STI share 30, FTI and PLTI share 31, and CLTI and CTI share 32; each pair
		/// compares equal wherever the int is tested.
		/// </summary>
		public const int MLTI = 30;
		public const int STI = 30;
		public const int FTI = 31;
		public const int PLTI = 31;
		public const int CLTI = 32;
		public const int CTI = 32;
		public const int EXP10 = 33;
		public const int HSTI = 34;
		public const int M242 = 35;
		public const int QZTIME = 36;
		public const int SPEC2F = 37;
		public const int TEMP = 38;
		public const int UFTI = 39;
		public const int AVI = 40;
		public const int VOLT = 41;
		public const int ENCOFF = 42;
		public const int VOLT100 = 43;
		public const int PH11 = 44;
		public const int PH12 = 45;
		public const int PH28 = 46;
		public const int AVI12BIT = 47;
		public const int AVI16BIT = 48;
		public const int AVI16BITINV = 49;
		public const int BIT0 = 50;
		public const int DPIPHYSICAL = 51;
		public const int CURPHYSICAL = 52;
		public const int CUR2TPHYSICAL = 53;
		public const int CUR2PHYSICAL = 54;
		public const int BIT5 = 55;
		public const int K80PHYSICAL = 56;
		public const int K80_VHPPHYSICAL = 57;
		public const int BIT8 = 58;
		public const int BIT9 = 59;
		public const int BIT10 = 60;
		public const int BIT11 = 61;
		public const int BIT11_ENCODER = 62;
		public const int BIT15_ENCODER = 63;
		public const int DPI3 = 64;
		public const int BIT15 = 65;
		public const int K81PHYSICAL = 66;
		public const int K81_VHPPHYSICAL = 67;
		public const int UPI3 = 68;
		public const int SEC = 69;
		public const int ISO_POS = 70;
		/// <summary>
		/// After ISO_POS the sequence skips: 71 to 73, 75 to 80, 84, 93, 95 and 97 have no name.
		/// From 98 upward the values climb by one again to KF256 at 127.
		/// </summary>
		public const int BIT24 = 74;
		public const int BIT31 = 81;
		public const int BIT11P2 = 82;
		public const int BIT15P2 = 83;
		public const int UFPI = 85;
		public const int UFSI = 86;
		public const int UFAI = 87;
		public const int MSEC = 88;
		public const int MASS_ACC_FFWD = 89;
		public const int K1 = 90;
		public const int MASS_ACC_FFWD2 = 91;
		public const int K2 = 92;
		public const int K4 = 94;
		public const int K5 = 96;
		public const int K9 = 98;
		public const int MF89 = 99;
		public const int K10 = 100;
		public const int M16 = 101;
		public const int K20_DSB = 102;
		public const int K20 = 103;
		public const int K21_DSB = 104;
		public const int K21 = 105;
		public const int K23 = 106;
		public const int K23_ACCURET = 107;
		public const int K75 = 108;
		public const int K80_VHP = 109;
		public const int K80 = 110;
		public const int K81_VHP = 111;
		public const int K81 = 112;
		public const int KF22 = 113;
		public const int K82 = 114;
		public const int KIF_FCTRL = 115;
		public const int K94 = 116;
		public const int KPF_FCTRL = 117;
		public const int K95 = 118;
		public const int KT_MOTOR = 119;
		public const int K96 = 120;
		public const int FREF_FCTRL = 121;
		public const int PER_100 = 122;
		public const int PER_1000 = 123;
		public const int K239 = 124;
		public const int K1031 = 125;
		public const int TTI = 126;
		public const int KF256 = 127;
	}

}
