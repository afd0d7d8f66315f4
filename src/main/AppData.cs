/*
 * Holds the shared constants and instance state of the partial class AppData. Most of the code is
 * named integer indexes: positions of images and sebs inside each resource subcategory, sound ids,
 * soft-key results, slot numbers in the system and game save properties, event, talk and
 * speech-bubble ids, route-node and game-object column numbers, and effect types and ids. The
 * instance fields then hold what the game loads at run time: one ResourceManager per resource
 * subcategory, the system and game save Property objects, the map and its characters, and the data
 * tables. Every field is either null or -1 through its initializer, or left at its default. The
 * code that loads them therefore has to run before any code reads them. Since every index here is
 * a const, each compiled caller keeps its own copy of the value, so renumbering one means
 * rebuilding everything that uses it.
 */
using System;
using System.Collections.Generic;
using form;
using kairo.unity.ui;
using kairo.unity.util;
using kairo.unity;
using game;
using data;

namespace main
{
	/**
	 * dinky_shop global Source code program for developing game.
	 */
	public partial class AppData
	{
		/** Application Version */
		public const int APPLI_VERSION = 101;

		/** Regist wait time to send new score */
		public const int REGIST_WAIT = 30;

		/** PID */
		public const int PID = 88;

		/** CGI (regist) */
		public const int CGI_REGIST = 0;

		/** CGI (ranking) */
		public const int CGI_RANKING = 1;

		/** CGI (RegistScore) */
		public const int CGI_REGIST_SCORE = 2;

		/** CGI (GetScore) */
		public const int CGI_GET_SCORE = 3;

		/** Form ID (Boot) */
		public const int FORMID_BOOT = 0;

		/** Form ID (Title) */
		public const int FORMID_TITLE = 1;

		/** Form ID (Soccer) */
		public const int FORMID_SOCCER = 2;

		/** Form ID (Ranking) */
		public const int FORMID_RANK = 3;

		/** Form ID (Sub) */
		public const int FORMID_SUB = 4;

		/** Form ID (Debug) */
		public const int FORMID_DEBUG = 5;

		/** Form ID (Test) */
		public const int FORMID_TEST = 6;

		/** Form ID (Race) */
		public const int FORMID_RACE = 7;

		/** Form ID (Print) */
		public const int FORMID_PRINT = 8;

		/** Form ID (Game) */
		public const int FORMID_GAME = 9;

		/** Resource Category (System) */
		public const int RS_SYSTEM = 0;

		/** Resource Category (Resource) */
		public const int RS_RESOURCE = 1;

		/** Resource SubCategory (Sys Save Data) */
		public const int RSSYS_SYSSAVE = 0;

		/** Resource SubCategory (Save Data 1) */
		public const int RSSYS_SAVE1 = 1;

		/** Resource SubCategory (Save Data 2) */
		public const int RSSYS_SAVE2 = 2;

		/** Resource SubCategory (Auto Save Data 1) */
		public const int RSSYS_AUTO1 = 3;

		/** Resource SubCategory (Auto Save Data 2) */
		public const int RSSYS_AUTO2 = 4;

		/** Resource SubCategory (Test Resource) */
		public const int RSRES_TEST = 0;

		/** Resource SubCategory (Common Resource) */
		public const int RSRES_COM = 1;

		/** Resource SubCategory (Chip Resource) */
		public const int RSRES_MAPCHIP = 2;

		/** Resource SubCategory (Effect Resource) */
		public const int RSRES_EFFECT = 3;

		/** Resource SubCategory (Story) */
		public const int RSRES_MAP = 4;

		/** Resource SubCategory (Event Manual Resource ) */
		public const int RSRES_EVENT = 5;

		/** Resource SubCategory (XLS Resource) */
		public const int RSRES_XLS = 6;

		/** Resource SubCategory (Title Resource) */
		public const int RSRES_TITLE = 7;

		/** Resource SubCategory (Sound Resource) */
		public const int RSRES_SOUND = 8;

		/** Resource SubCategory (Kairo Resource) */
		public const int RSRES_KAIRO = 9;

		/** Resource SubCategory (Tournament) */
		public const int RSRES_TOURNAMENT = 10;

		/// <summary>
		/// The RSRES subcategory numbers count up from 0 to 14 without gaps, and RSRES_END, at 15,
		/// sits one past the last real value. Adding a subcategory here would shift every later
		/// value and RSRES_END along with it. The images and sebs of this subcategory are the
		/// RESGA_ constants, and its loaded manager is resGameAnime_.
		/// </summary>
		public const int RSRES_GAMEANIME = 11;

		/** Resource SubCategory (Human Resource) */
		public const int RSRES_HUMAN = 12;

		/** Resource SubCategory (HumanWoman Resource) */
		public const int RSRES_HUMANWOMAN = 13;

		/** Resource SubCategory (Clerk Resource) */
		public const int RSRES_CLERK = 14;

		/** Resource Sub Category Dummy */
		public const int RSRES_END = 15;

		/** System Save Resourece Size (Same) */
		public const int RSSYS_SIZE_SYSSAME = 8192;

		/** Resource Size Save Data 1 */
		public const int RSSYS_SIZE_SAVE1 = 51200;

		/** RESHUMAN3 Sebs (Walk) */
		public const int RESHUMAN3_SEB_WALK = 0;

		/** RESHUMAN3 Sebs (Sit) */
		public const int RESHUMAN3_SEB_SIT = 4;

		/** RESHUMAN3 Sebs (Tati) */
		public const int RESHUMAN3_SEB_TATI = 8;

		/** RESHUMAN3 Sebs (Cheer) */
		public const int RESHUMAN3_SEB_CHEER = 12;

		/** RESHUMAN3 Sebs (Glad) */
		public const int RESHUMAN3_SEB_GLAD = 16;

		/** RESHUMAN3 Sebs (Sad01) */
		public const int RESHUMAN3_SEB_SAD01 = 20;

		/** RESHUMAN3 Sebs (Sad02) */
		public const int RESHUMAN3_SEB_SAD02 = 21;

		/** RESHUMAN3 Sebs (Hand) */
		public const int RESHUMAN3_SEB_HAND = 22;

		/** Resource Clerk Sebs (Clerk Shadow) */
		public const int RESCLERK_SEB_CLERK_SHADOW = 0;

		/** Resource Clerk Sebs (Clerk Move) */
		public const int RESCLERK_SEB_CLERK_MOVE = 1;

		/** Resource Clerk Sebs (Clerk Work) */
		public const int RESCLERK_SEB_CLERK_WORK = 5;

		/** Resource Clerk Sebs (Clerk Cheer) */
		public const int RESCLERK_SEB_CLERK_CHEER = 9;

		/** Resource Clerk Sebs (Clerk Sit) */
		public const int RESCLERK_SEB_CLERK_SIT = 13;

		/** Resource Clerk Sebs (Clerk Face 00) */
		public const int RESCLERK_SEB_CLERK_FACE00 = 17;

		/** Resource Clerk Sebs (Clerk Face 01) */
		public const int RESCLERK_SEB_CLERK_FACE01 = 32;

		/** Resource Common Images (Cursor) */
		public const int RESCOM_IMG_MAIN_PLAYERCURSOR01 = 1;

		/** Resource Common Images (Cursor) */
		public const int RESCOM_IMG_MAIN_PLAYERCURSOR02 = 2;

		/** Resource Common Images (WND OBJ 02) */
		public const int RESCOM_IMG_WND_OBJ02 = 3;

		/** Resource Common Images (WND OBJ 03) */
		public const int RESCOM_IMG_WND_OBJ03 = 4;

		/** Resource Common Images (WND OBJ 04) */
		public const int RESCOM_IMG_WND_OBJ04 = 5;

		/** Resource Common Images (WND OBJ 05) */
		public const int RESCOM_IMG_WND_OBJ05 = 6;

		/** Resource Common Images (FUKIDASHI_BACK) */
		public const int RESCOM_IMG_FUKIDASHI_BACK = 7;

		/// <summary>
		/// The value jumps from 7 to 9 here, and the next named image is 13. RESCOM_IMG numbers are
		/// positions in the common image resource and do not run contiguously, so a new constant
		/// cannot be given the next free integer without checking the resource itself.
		/// </summary>
		public const int RESCOM_IMG_TREASUREICON00 = 9;

		/** Resource Common Images (Icon Star00) */
		public const int RESCOM_IMG_ICON_STAR00 = 13;

		/** Resource Common Images (Cursor Rect 0) */
		public const int RESCOM_IMG_CURSOR_RECT00 = 15;

		/** Resource Common Images (Cursor Rect 1) */
		public const int RESCOM_IMG_CURSOR_RECT01 = 16;

		/** Resource Common Images (DESTRUCT) */
		public const int RESCOM_IMG_DESTRUCT = 17;

		/** Resource Common Images (MIDDLEWINDOW) */
		public const int RESCOM_IMG_BAR_MIDDLEWINDOW = 19;

		/** Resource Common Images (ICON_BACK00) */
		public const int RESCOM_IMG_ICON_BACK00 = 24;

		/** Resource Common Images (MENU) */
		public const int RESCOM_IMG_MENU = 25;

		/** Resource Common Images (TOP BAR) */
		public const int RESCOM_IMG_TOP_BAR = 26;

		/** Resource Common Images (ARROW) */
		public const int RESCOM_IMG_ARROW00 = 27;

		/** Resource Common Images (Soccer Win/Lose Hyouji) */
		public const int RESCOM_IMG_WND_BAR = 29;

		/** Resource Common Images (WND LV) */
		public const int RESCOM_IMG_WND_LV = 38;

		/** Resource Common Images (WND EXP) */
		public const int RESCOM_IMG_WND_EXP = 50;

		/** Resource Common Images (EFF_OPEN01) */
		public const int RESCOM_IMG_EFF_OPEN01 = 69;

		/** Resource Common Images (FINGER_R) */
		public const int RESCOM_IMG_FINGER_R = 70;

		/** Resource Common Images (FINGER_D) */
		public const int RESCOM_IMG_FINGER_D = 71;

		/** Resource Common Images (ARROW01) */
		public const int RESCOM_IMG_ARROW01 = 72;

		/** Resource Common Images (ARROW02) */
		public const int RESCOM_IMG_ARROW02 = 74;

		/** Resource Common Images (Rank Grade) */
		public const int RESCOM_IMG_RANK_GRADE = 75;

		/** Resource Common Images (HISHO_TALK) */
		public const int RESCOM_IMG_HISHO_TALK = 77;

		/** Resource Common Images (BTMBAR01) */
		public const int RESCOM_IMG_BTMBAR01 = 78;

		/** Resource Common Images (BTMBAR02) */
		public const int RESCOM_IMG_BTMBAR02 = 79;

		/** Resource Common Images (Cursor) */
		public const int RESCOM_IMG_CURSOR = 80;

		/** Resource Common Images (MENU RT01) */
		public const int RESCOM_IMG_MENURT01 = 85;

		/** Resource Common Images (Icon Season) */
		public const int RESCOM_IMG_ICON_SEASON = 95;

		/** Resource Common Images (Effect LVUP) */
		public const int RESCOM_IMG_EF_LVUP = 96;

		/** Resource Common Images (Number05) */
		public const int RESCOM_IMG_NUMBER05 = 103;

		/** Resource Common Images (Number06) */
		public const int RESCOM_IMG_NUMBER06 = 104;

		/** Resource Common Images (Number08) */
		public const int RESCOM_IMG_NUMBER08 = 105;

		/** Resource Common Images (Number12) */
		public const int RESCOM_IMG_NUMBER12 = 109;

		/** Resource Common Images (Smile00) */
		public const int RESCOM_IMG_SMILE00 = 115;

		/// <summary>
		/// The next constant has a RESCOM2 prefix, but its value of 125 carries on the same
		/// ascending run as the RESCOM_IMG values around it.
		/// </summary>
		public const int RESCOM_IMG_MOVETENANT = 119;

		/** Resource Common2 Images (WND NEWSLOGO) */
		public const int RESCOM2_IMG_WND_NEWSLOGO = 125;

		/** Resource Common Images (CHARA_HISHOKO01) */
		public const int RESCOM_IMG_CHARA_HISHOKO01 = 126;

		/** Resource Common Images (WND MAX) */
		public const int RESCOM_IMG_WND_MAX = 129;

		/** Resource Common Images (RankupStar) */
		public const int RESCOM_IMG_RANKUP_STAR = 132;

		/** Resource Common Images (Cursor No) */
		public const int RESCOM_IMG_CURSOR_NO = 142;

		/** Resource Common Images (WNDPOINT) */
		public const int RESCOM_IMG_WNDPOINT = 143;

		/** Resource Common Images (EFF_COIN) */
		public const int RESCOM_IMG_EFF_COIN = 144;

		/** Resource Common Images (WND NEW) */
		public const int RESCOM_IMG_WND_NEW = 147;

		/** Resource Common Images (WND GET) */
		public const int RESCOM_IMG_WND_GET = 148;

		/** Resource Common Images (FUKIDASHI) */
		public const int RESCOM_IMG_FUKIDASHI = 149;

		/** Resource Common Images (Cursor No2) */
		public const int RESCOM_IMG_CURSOR_NO2 = 150;

		/** Resource Common Images (Icon Arrow) */
		public const int RESCOM_IMG_ARROW03 = 153;

		/** Resource Common Images (WND MENUICON) */
		public const int RESCOM_IMG_WND_MENUICON = 168;

		/** Resource Common Images (Chara PumpKin) */
		public const int RESCOM_IMG_CHARA_PUMPKIN = 173;

		/// <summary>
		/// This is 174, right after the pumpkin image at 173. Its seb, RESCOM_SEB_CHARA_KUMAX, is
		/// 45, right after the pumpkin seb at 44. Image numbers and seb numbers are separate index
		/// spaces, so the two must be paired by name and never by value.
		/// </summary>
		public const int RESCOM_IMG_CHARA_KUMAX = 174;

		/// <summary>
		/// The three EVENTCHARA images take 180, 181 and 182 in a row, after a gap that follows
		/// 174.
		/// </summary>
		public const int RESCOM_IMG_EVENTCHARA_PRESIDENT = 180;

		/// <summary>
		/// The middle of the three consecutive EVENTCHARA images, at 181.
		/// </summary>
		public const int RESCOM_IMG_EVENTCHARA_HISHO = 181;

		/// <summary>
		/// The last EVENTCHARA image, at 182. The values after it start again at 200.
		/// </summary>
		public const int RESCOM_IMG_EVENTCHARA_AWARD = 182;

		/// <summary>
		/// The values jump from 182 to 200 here.
		/// </summary>
		public const int RESCOM_IMG_SAVELOAD = 200;

		/// <summary>
		/// The numbering does not follow the names: this image with a trailing 2 is 201, while
		/// RESCOM_IMG_WND_T_STONEGAGE, without the 2, is 335.
		/// </summary>
		public const int RESCOM_IMG_WND_T_STONEGAGE2 = 201;

		/// <summary>
		/// The seb counterpart, RESCOM_SEB_WND_GSET_DIFFICULT, is 80. It sits far from the other
		/// GSET sebs, at 58 to 60, just as this image sits far from the other GSET images, at 248
		/// to 257.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_DIFFICULT = 202;

		/// <summary>
		/// This is 204, and 203 has no name. The seb with the same base name is RESCOM_SEB_HEART at
		/// 52.
		/// </summary>
		public const int RESCOM_IMG_HEART = 204;

		/// <summary>
		/// The RT and RB images take 205 to 210 in a row. The later RESCOM_IMG_RT_STR02 lies far
		/// away, at 385.
		/// </summary>
		public const int RESCOM_IMG_RT_BACK = 205;

		/// <summary>
		/// Value 206 in the run from 205 to 210.
		/// </summary>
		public const int RESCOM_IMG_RT_BAR = 206;

		/// <summary>
		/// RT_STR00 and RT_STR01 are 207 and 208. The third string, RT_STR02, is 385, so the three
		/// cannot be reached by adding an offset to 207.
		/// </summary>
		public const int RESCOM_IMG_RT_STR00 = 207;

		/// <summary>
		/// Value 208, the second RT string image.
		/// </summary>
		public const int RESCOM_IMG_RT_STR01 = 208;

		/// <summary>
		/// The RB strings take 209 and 210, right after the RT strings.
		/// </summary>
		public const int RESCOM_IMG_RB_STR00 = 209;

		/// <summary>
		/// Value 210, which ends the run that starts at 205.
		/// </summary>
		public const int RESCOM_IMG_RB_STR01 = 210;

		/// <summary>
		/// This activity icon is 211. The related RESCOM_IMG_ICON_ACTIVITYSET is 297.
		/// </summary>
		public const int RESCOM_IMG_ICON_ACTIVITY = 211;

		/// <summary>
		/// Value 212.
		/// </summary>
		public const int RESCOM_IMG_UFO_PRIZE = 212;

		/// <summary>
		/// The medal image and its string image take 213 and 214.
		/// </summary>
		public const int RESCOM_IMG_MEDAL = 213;

		/// <summary>
		/// Value 214, right after the medal image.
		/// </summary>
		public const int RESCOM_IMG_MEDAL_STR = 214;

		/// <summary>
		/// Value 215.
		/// </summary>
		public const int RESCOM_IMG_COUNTRYPOINTBAR = 215;

		/// <summary>
		/// Value 216. The next image after it, HEART01, is 217.
		/// </summary>
		public const int RESCOM_IMG_MEDALBACK = 216;

		/// <summary>
		/// The seb counterpart, RESCOM_SEB_HEART01, is 53, one above the seb of the plain HEART
		/// image.
		/// </summary>
		public const int RESCOM_IMG_HEART01 = 217;

		/// <summary>
		/// This is 219, and 218 has no name.
		/// </summary>
		public const int RESCOM_IMG_PUMPWIN01 = 219;

		/// <summary>
		/// The bottom bars are not numbered in name order. BTMBAR00 is 221 and BTMBAR03 is 222,
		/// while BTMBAR01 and BTMBAR02 are 78 and 79.
		/// </summary>
		public const int RESCOM_IMG_BTMBAR00 = 221;

		/// <summary>
		/// Value 222, right after BTMBAR00, though BTMBAR01 and BTMBAR02 lie much earlier.
		/// </summary>
		public const int RESCOM_IMG_BTMBAR03 = 222;

		/// <summary>
		/// The GOODFRIEND pair takes 223 and 224.
		/// </summary>
		public const int RESCOM_IMG_GOODFRIEND00 = 223;

		/// <summary>
		/// Value 224.
		/// </summary>
		public const int RESCOM_IMG_GOODFRIEND01 = 224;

		/// <summary>
		/// The HAVEOBJ medal and prize images are 225 and 226. Their sebs are 54 and 55 in the same
		/// order.
		/// </summary>
		public const int RESCOM_IMG_HAVEOBJ_MEDAL00 = 225;

		/// <summary>
		/// Value 226. The seb counterpart is 55.
		/// </summary>
		public const int RESCOM_IMG_HAVEOBJ_PRIZE00 = 226;

		/// <summary>
		/// Value 227.
		/// </summary>
		public const int RESCOM_IMG_HEARTBAR = 227;

		/// <summary>
		/// Value 228.
		/// </summary>
		public const int RESCOM_IMG_ICON_GOODPOLICY = 228;

		/// <summary>
		/// Value 229.
		/// </summary>
		public const int RESCOM_IMG_CURTAIN00 = 229;

		/// <summary>
		/// The genre and money icons are 230 and 231. The build animation run that follows starts
		/// at 234.
		/// </summary>
		public const int RESCOM_IMG_ICON_GENRE = 230;

		/// <summary>
		/// Value 231.
		/// </summary>
		public const int RESCOM_IMG_ICON_MONEY = 231;

		/// <summary>
		/// BUILD_ANIME00 to BUILD_ANIME02 take 234 to 236. RESCOM_SEB_BUILD_ANIME, at 57, is the
		/// only seb constant with that base name without a number.
		/// </summary>
		public const int RESCOM_IMG_BUILD_ANIME00 = 234;

		/// <summary>
		/// Value 235, the middle of the three build animation images.
		/// </summary>
		public const int RESCOM_IMG_BUILD_ANIME01 = 235;

		/// <summary>
		/// Value 236. The BUILD_ANIME10 and BUILD_ANIME11 images come later, at 300 and 301.
		/// </summary>
		public const int RESCOM_IMG_BUILD_ANIME02 = 236;

		/// <summary>
		/// The four BTMBARSTR strings take 237 to 240, in step with their 00 to 03 suffixes.
		/// </summary>
		public const int RESCOM_IMG_BTMBARSTR00 = 237;

		/// <summary>
		/// Value 238.
		/// </summary>
		public const int RESCOM_IMG_BTMBARSTR01 = 238;

		/// <summary>
		/// Value 239.
		/// </summary>
		public const int RESCOM_IMG_BTMBARSTR02 = 239;

		/// <summary>
		/// Value 240, the last bottom bar string.
		/// </summary>
		public const int RESCOM_IMG_BTMBARSTR03 = 240;

		/// <summary>
		/// Value 241.
		/// </summary>
		public const int RESCOM_IMG_ICON_GAMEROOT = 241;

		/// <summary>
		/// This is 243, and 242 has no name.
		/// </summary>
		public const int RESCOM_IMG_GAMEPROCESS_METER = 243;

		/// <summary>
		/// The generation, NICO and status icons take 245, 246 and 247.
		/// </summary>
		public const int RESCOM_IMG_ICON_GENERATION = 245;

		/// <summary>
		/// Value 246.
		/// </summary>
		public const int RESCOM_IMG_ICON_NICO = 246;

		/// <summary>
		/// Value 247.
		/// </summary>
		public const int RESCOM_IMG_ICON_STATUS = 247;

		/// <summary>
		/// The WND_GSET images take 248 to 257 without gaps. Their sebs are fewer and numbered
		/// apart: back 58, STR 59, STR2 60.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_BACK = 248;

		/// <summary>
		/// Value 249, the first of three GSET bars.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_BAR00 = 249;

		/// <summary>
		/// Value 250.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_BAR01 = 250;

		/// <summary>
		/// Value 251.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_BAR02 = 251;

		/// <summary>
		/// The three GSET machine images take 252 to 254.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_MACHINE = 252;

		/// <summary>
		/// Value 253.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_MACHINE2 = 253;

		/// <summary>
		/// Value 254.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_MACHINE3 = 254;

		/// <summary>
		/// Value 255.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_STAR = 255;

		/// <summary>
		/// This is 256. The seb with the same base name, RESCOM_SEB_WND_GSET_STR, is 59.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_STR = 256;

		/// <summary>
		/// This is 257. The seb with the same base name is 60.
		/// </summary>
		public const int RESCOM_IMG_WND_GSET_STR2 = 257;

		/// <summary>
		/// The GDAY bar, second bar, background and object are 260, 261, 262 and 263. Sebs exist
		/// for the bars (61, 62) and the object (63).
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_BAR = 260;

		/// <summary>
		/// Value 261.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_BAR2 = 261;

		/// <summary>
		/// Value 262.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_BG = 262;

		/// <summary>
		/// This is 263. The next GDAY object, OBJ3, skips to 265.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_OBJ = 263;

		/// <summary>
		/// This is 265. The OBJ4 and OBJ5 images come later, at 273 and 274.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_OBJ3 = 265;

		/// <summary>
		/// The GP images here step by two: GAMECLEAR 267, EVENTMARK 269, GETHEART 271. The seb for
		/// this one is 65.
		/// </summary>
		public const int RESCOM_IMG_GP_GAMECLEAR = 267;

		/// <summary>
		/// This is 269, two above GAMECLEAR.
		/// </summary>
		public const int RESCOM_IMG_GP_EVENTMARK = 269;

		/// <summary>
		/// This is 271. Its seb counterpart is 66.
		/// </summary>
		public const int RESCOM_IMG_GP_GETHEART = 271;

		/// <summary>
		/// Value 273.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_OBJ4 = 273;

		/// <summary>
		/// Value 274.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_OBJ5 = 274;

		/// <summary>
		/// Value 278.
		/// </summary>
		public const int RESCOM_IMG_WND_CAP_METER = 278;

		/// <summary>
		/// This third rectangle cursor is 279, while RECT00 and RECT01 are 15 and 16. On the seb
		/// side it is 67, while the first two are 41 and 42.
		/// </summary>
		public const int RESCOM_IMG_CURSOR_RECT02 = 279;

		/// <summary>
		/// The automatic door has the image 280, the seb 68 and its own game-object type,
		/// GOBJTYPE_AUTODOOR, 9.
		/// </summary>
		public const int RESCOM_IMG_AUTODOOR = 280;

		/// <summary>
		/// Value 284.
		/// </summary>
		public const int RESCOM_IMG_ICON_GUESTPARAM = 284;

		/// <summary>
		/// The wall window has the image 286, the seb 70 and the game-object type
		/// GOBJTYPE_WALLWINDOW, 10.
		/// </summary>
		public const int RESCOM_IMG_WALLWINDOW = 286;

		/// <summary>
		/// Value 287.
		/// </summary>
		public const int RESCOM_IMG_RANKUP_FRAME = 287;

		/// <summary>
		/// This image is 290. The seb named RESCOM_SEB_GP_PROGRESSBAR, without the 02, is 64.
		/// </summary>
		public const int RESCOM_IMG_GP_PROGRESSBAR02 = 290;

		/// <summary>
		/// This is 293. Its seb counterpart, RESCOM_SEB_MEOCR_FACE, is 71.
		/// </summary>
		public const int RESCOM_IMG_MEOCR_FACE = 293;

		/// <summary>
		/// Value 294.
		/// </summary>
		public const int RESCOM_IMG_ICON_CHECK = 294;

		/// <summary>
		/// This is 297. RESCOM_IMG_ICON_ACTIVITY is 211.
		/// </summary>
		public const int RESCOM_IMG_ICON_ACTIVITYSET = 297;

		/// <summary>
		/// This is 298. The seb counterpart, RESCOM_SEB_ICON_RANK, is 72.
		/// </summary>
		public const int RESCOM_IMG_ICON_RANK = 298;

		/// <summary>
		/// BUILD_ANIME10 and BUILD_ANIME11 take 300 and 301, and each has its own seb, 81 and 82.
		/// </summary>
		public const int RESCOM_IMG_BUILD_ANIME10 = 300;

		/// <summary>
		/// This is 301. The values jump from here to 329.
		/// </summary>
		public const int RESCOM_IMG_BUILD_ANIME11 = 301;

		/// <summary>
		/// This is 329, right after a gap from 301. Its seb counterpart is 73.
		/// </summary>
		public const int RESCOM_IMG_UNIFORM = 329;

		/// <summary>
		/// This is 330. The seb counterpart is 74.
		/// </summary>
		public const int RESCOM_IMG_GENERATION_CATEGORY = 330;

		/// <summary>
		/// The up and down effect images take 331 and 332.
		/// </summary>
		public const int RESCOM_IMG_EFF_UP = 331;

		/// <summary>
		/// Value 332.
		/// </summary>
		public const int RESCOM_IMG_EFF_DOWN = 332;

		/// <summary>
		/// This is 333. The seb counterpart, RESCOM_SEB_EFF_TENANTSTREN, is 75.
		/// </summary>
		public const int RESCOM_IMG_EFF_TENANTSTREN = 333;

		/// <summary>
		/// This is 334. The seb with the same name is 76, while the plain FUKIDASHI image and seb
		/// are 149 and 50.
		/// </summary>
		public const int RESCOM_IMG_FUKIDASHI01 = 334;

		/// <summary>
		/// This is 335. The image whose name adds a trailing 2 is 201, so name order and value
		/// order are opposite.
		/// </summary>
		public const int RESCOM_IMG_WND_T_STONEGAGE = 335;

		/// <summary>
		/// Value 336.
		/// </summary>
		public const int RESCOM_IMG_ICON_SECRET = 336;

		/// <summary>
		/// This is 337. The seb counterpart is 77. BUILDTAB01 and BUILDTAB02 follow later, at 371
		/// and 372.
		/// </summary>
		public const int RESCOM_IMG_BUILDTAB = 337;

		/// <summary>
		/// Value 338.
		/// </summary>
		public const int RESCOM_IMG_BTMBARYEARINCOME = 338;

		/// <summary>
		/// The two WALLPUT images are 339 and 340. Their sebs are 78 and 79.
		/// </summary>
		public const int RESCOM_IMG_WALLPUT00 = 339;

		/// <summary>
		/// Value 340.
		/// </summary>
		public const int RESCOM_IMG_WALLPUT01 = 340;

		/// <summary>
		/// Value 341.
		/// </summary>
		public const int RESCOM_IMG_GAMEDEVELKIT = 341;

		/// <summary>
		/// This is 342. The seb counterpart, RESCOM_SEB_TOUCH_ARROW, is 85.
		/// </summary>
		public const int RESCOM_IMG_TOUCH_ARROW = 342;

		/// <summary>
		/// The touch bars take 343 and 344. The nearby sebs are named differently, TOUCH_SCR_BAR at
		/// 83 and TOUCH_SCR_ARW at 84, so pairs here cannot be found by name alone.
		/// </summary>
		public const int RESCOM_IMG_TOUCH_BARH = 343;

		/// <summary>
		/// Value 344.
		/// </summary>
		public const int RESCOM_IMG_TOUCH_BARW = 344;

		/// <summary>
		/// Value 345.
		/// </summary>
		public const int RESCOM_IMG_MINIGAME_COMBO = 345;

		/// <summary>
		/// The GDAY run from 00 to 04 takes 346 to 350. Each name carries its position in the run,
		/// 00 to 04, in step with the value.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_00_STR00 = 346;
		/// <summary>
		/// Value 347, position 01 of the run.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_01_STR01 = 347;
		/// <summary>
		/// Value 348, position 02.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_02_BACK00 = 348;
		/// <summary>
		/// Value 349, position 03.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_03_BACK01 = 349;
		/// <summary>
		/// Value 350, position 04, the end of the GDAY run.
		/// </summary>
		public const int RESCOM_IMG_WND_GDAY_04_BACK02 = 350;

		/// <summary>
		/// The TMRET backgrounds take 351 to 355, following straight on from the GDAY run.
		/// </summary>
		public const int RESCOM_IMG_WND_TMRET_BACK00 = 351;
		/// <summary>
		/// Value 352.
		/// </summary>
		public const int RESCOM_IMG_WND_TMRET_BACK01 = 352;
		/// <summary>
		/// Value 353.
		/// </summary>
		public const int RESCOM_IMG_WND_TMRET_BACK02 = 353;
		/// <summary>
		/// Value 354.
		/// </summary>
		public const int RESCOM_IMG_WND_TMRET_BACK03 = 354;
		/// <summary>
		/// Value 355, the last TMRET background.
		/// </summary>
		public const int RESCOM_IMG_WND_TMRET_BACK04 = 355;

		/// <summary>
		/// FUKIDASHI02 and FUKIDASHI03 are 356 and 357. Their sebs are 86 and 87.
		/// </summary>
		public const int RESCOM_IMG_FUKIDASHI02 = 356;

		/// <summary>
		/// Value 357.
		/// </summary>
		public const int RESCOM_IMG_FUKIDASHI03 = 357;

		/// <summary>
		/// This is 358. The second trophy icon, ICON_TROPHY01, is 377.
		/// </summary>
		public const int RESCOM_IMG_ICON_TROPHY = 358;

		/// <summary>
		/// SETTING_OBJ00 and SETTING_OBJ01 are 359 and 360, with sebs 88 and 89. OBJ02 and OBJ03
		/// come after the gap, at 366 and 367.
		/// </summary>
		public const int RESCOM_IMG_WND_SETTING_OBJ00 = 359;

		/// <summary>
		/// Value 360.
		/// </summary>
		public const int RESCOM_IMG_WND_SETTING_OBJ01 = 360;

		/// <summary>
		/// The settings backgrounds take 361 and 362.
		/// </summary>
		public const int RESCOM_IMG_WND_SETTING_BACK00 = 361;

		/// <summary>
		/// Value 362.
		/// </summary>
		public const int RESCOM_IMG_WND_SETTING_BACK01 = 362;

		/// <summary>
		/// Value 363.
		/// </summary>
		public const int RESCOM_IMG_EXCLAMATION_MARK00 = 363;

		/// <summary>
		/// The two BUILD_SP_EFF images are 364 and 365. Their sebs are 90 and 91.
		/// </summary>
		public const int RESCOM_IMG_BUILD_SP_EFF00 = 364;

		/// <summary>
		/// Value 365.
		/// </summary>
		public const int RESCOM_IMG_BUILD_SP_EFF01 = 365;

		/// <summary>
		/// SETTING_OBJ02 and SETTING_OBJ03 are 366 and 367, with sebs 92 and 93. The image run
		/// breaks between OBJ01 and OBJ02, while the seb run 88 to 93 breaks after seb 89 for the
		/// two build effect sebs.
		/// </summary>
		public const int RESCOM_IMG_WND_SETTING_OBJ02 = 366;

		/// <summary>
		/// Value 367.
		/// </summary>
		public const int RESCOM_IMG_WND_SETTING_OBJ03 = 367;

		/// <summary>
		/// ICON_SIGN01 to ICON_SIGN03 take 368 to 370. ICON_SIGN04 is 376, so the sign number plus
		/// 367 gives the value only for the first three.
		/// </summary>
		public const int RESCOM_IMG_ICON_SIGN01 = 368;

		/// <summary>
		/// Value 369.
		/// </summary>
		public const int RESCOM_IMG_ICON_SIGN02 = 369;
	
		/// <summary>
		/// Value 370.
		/// </summary>
		public const int RESCOM_IMG_ICON_SIGN03 = 370;

		/// <summary>
		/// This is 371. The first build tab image, BUILDTAB without a suffix, is 337. The seb for
		/// this one is 94.
		/// </summary>
		public const int RESCOM_IMG_BUILDTAB01 = 371;

		/// <summary>
		/// Value 372.
		/// </summary>
		public const int RESCOM_IMG_BUILDTAB02 = 372;

		/// <summary>
		/// TMP2_BACK00 to TMP2_BACK02 take 373 to 375. TMP2_BACK03 is 386.
		/// </summary>
		public const int RESCOM_IMG_WND_TMP2_BACK00 = 373;

		/// <summary>
		/// Value 374.
		/// </summary>
		public const int RESCOM_IMG_WND_TMP2_BACK01 = 374;

		/// <summary>
		/// Value 375.
		/// </summary>
		public const int RESCOM_IMG_WND_TMP2_BACK02 = 375;

		/// <summary>
		/// This is 376, well after the run from 368 to 370 that holds the first three signs.
		/// </summary>
		public const int RESCOM_IMG_ICON_SIGN04 = 376;

		/// <summary>
		/// This is 377. The plain trophy icon is 358.
		/// </summary>
		public const int RESCOM_IMG_ICON_TROPHY01 = 377;

		/// <summary>
		/// Value 378.
		/// </summary>
		public const int RESCOM_IMG_WND_REVENGE = 378;

		/// <summary>
		/// This is 379. The seb counterpart is 95. The plain FUKIDASHI_BACK image and seb are 7 and
		/// 39.
		/// </summary>
		public const int RESCOM_IMG_FUKIDASHI_BACK01 = 379;

		/// <summary>
		/// This is 380. The seb counterpart is 96.
		/// </summary>
		public const int RESCOM_IMG_LOCATIONTEST_SIGNBOARD = 380;

		/// <summary>
		/// This is 381. The seb counterpart is 97.
		/// </summary>
		public const int RESCOM_IMG_WND_ITEMAUTOSTOCK = 381;

		/// <summary>
		/// This is 382. The seb counterpart is 98.
		/// </summary>
		public const int RESCOM_IMG_ICONFRAME00 = 382;

		/// <summary>
		/// Value 383.
		/// </summary>
		public const int RESCOM_IMG_ICON_DEVEL = 383;

		/// <summary>
		/// Value 384.
		/// </summary>
		public const int RESCOM_IMG_WINOBJ_GRADEUPOK = 384;

		/// <summary>
		/// This is 385, far from RT_STR00 and RT_STR01 at 207 and 208.
		/// </summary>
		public const int RESCOM_IMG_RT_STR02 = 385;

		/// <summary>
		/// This is 386, apart from TMP2_BACK00 to TMP2_BACK02 at 373 to 375.
		/// </summary>
		public const int RESCOM_IMG_WND_TMP2_BACK03 = 386;

		/// <summary>
		/// Value 387.
		/// </summary>
		public const int RESCOM_IMG_WINOBJ_ELSE02 = 387;

		/// <summary>
		/// Value 388.
		/// </summary>
		public const int RESCOM_IMG_ICON_OKNG = 388;

		/// <summary>
		/// Value 389.
		/// </summary>
		public const int RESCOM_IMG_ICON_QUESTION = 389;

		/// <summary>
		/// This is 390, the highest common image number in this file. Its seb, at 99, is the
		/// highest common seb number.
		/// </summary>
		public const int RESCOM_IMG_GAME_MEDAL_CHAIR = 390;

		/** Resource Common Sebs (Menu) */
		public const int RESCOM_SEB_MENU = 0;

		/** Resource Common Sebs (Arrow00) */
		public const int RESCOM_SEB_ARROW00 = 1;

		/** Resource Common Sebs (Arrow01) */
		public const int RESCOM_SEB_ARROW01 = 2;

		/** Resource Common Sebs (Arrow02) */
		public const int RESCOM_SEB_ARROW02 = 3;

		/** Resource Common Sebs (WND BAR) */
		public const int RESCOM_SEB_WND_BAR = 4;

		/** Resource Common Sebs (WND MENUICON) */
		public const int RESCOM_SEB_WND_MENUICON = 5;

		/** Resource Common Sebs (WND OBJ04) */
		public const int RESCOM_SEB_WND_OBJ04 = 6;

		/** Resource Common Sebs (Number01) */
		public const int RESCOM_SEB_NUMBER01 = 7;

		/** Resource Common Sebs (Number04) */
		public const int RESCOM_SEB_NUMBER04 = 8;

		/** Resource Common Sebs (Number05) */
		public const int RESCOM_SEB_NUMBER05 = 9;

		/** Resource Common Sebs (Number06) */
		public const int RESCOM_SEB_NUMBER06 = 10;

		/** Resource Common Sebs (Number08) */
		public const int RESCOM_SEB_NUMBER08 = 11;

		/** Resource Common Sebs (Number09) */
		public const int RESCOM_SEB_NUMBER09 = 12;

		/** Resource Common Sebs (Number11) */
		public const int RESCOM_SEB_NUMBER11 = 13;

		/** Resource Common Sebs (Number12) */
		public const int RESCOM_SEB_NUMBER12 = 14;

		/** Resource Common Sebs (Number13) */
		public const int RESCOM_SEB_NUMBER13 = 15;

		/** Resource Common Sebs (Number15) */
		public const int RESCOM_SEB_NUMBER15 = 16;

		/** Resource Common Sebs (Number16) */
		public const int RESCOM_SEB_NUMBER16 = 17;

		/** Resource Common Sebs (Number17) */
		public const int RESCOM_SEB_NUMBER17 = 18;

		/** Resource Common Sebs (Number18) */
		public const int RESCOM_SEB_NUMBER18 = 19;

		/** Resource Common Sebs (Number19) */
		public const int RESCOM_SEB_NUMBER19 = 20;

		/** Resource Common Sebs (FINGER_R) */
		public const int RESCOM_SEB_FINGER_R = 21;

		/** Resource Common Sebs (FINGER_L) */
		public const int RESCOM_SEB_FINGER_L = 22;

		/** Resource Common Sebs (FINGER_D) */
		public const int RESCOM_SEB_FINGER_D = 23;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_MOVE00) */
		public const int RESCOM_SEB_EVENTCHARA_MOVE00 = 24;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_MOVE01) */
		public const int RESCOM_SEB_EVENTCHARA_MOVE01 = 25;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_MOVE02) */
		public const int RESCOM_SEB_EVENTCHARA_MOVE02 = 26;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_MOVE03) */
		public const int RESCOM_SEB_EVENTCHARA_MOVE03 = 27;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_OVATION_R) */
		public const int RESCOM_SEB_EVENTCHARA_OVATION_R = 28;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_OVATION_L) */
		public const int RESCOM_SEB_EVENTCHARA_OVATION_L = 29;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_PASS_R) */
		public const int RESCOM_SEB_EVENTCHARA_PASS_R = 30;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_PASS_L) */
		public const int RESCOM_SEB_EVENTCHARA_PASS_L = 31;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_CHEER_R) */
		public const int RESCOM_SEB_EVENTCHARA_CHEER_R = 32;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_CHEER_L) */
		public const int RESCOM_SEB_EVENTCHARA_CHEER_L = 33;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_GLAD_R) */
		public const int RESCOM_SEB_EVENTCHARA_GLAD_R = 34;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_GLAD_L) */
		public const int RESCOM_SEB_EVENTCHARA_GLAD_L = 35;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_SAD_R) */
		public const int RESCOM_SEB_EVENTCHARA_SAD_R = 36;

		/** Resource Common Sebs (RESCOM_SEB_EVENTCHARA_SAD_L) */
		public const int RESCOM_SEB_EVENTCHARA_SAD_L = 37;

		/** Resource Common Sebs (Icon Season) */
		public const int RESCOM_SEB_ICON_SEASON = 38;

		/** Resource Common Sebs (FUKIDASHI_BACK) */
		public const int RESCOM_SEB_FUKIDASHI_BACK = 39;

		/** Resource Common Sebs (Icon Star00) */
		public const int RESCOM_SEB_ICON_STAR00 = 40;

		/** Resource Common Sebs (Cursor Rect) */
		public const int RESCOM_SEB_CURSOR_RECT00 = 41;

		/** Resource Common Sebs (Cursor Rect) */
		public const int RESCOM_SEB_CURSOR_RECT01 = 42;

		/** Resource Common Sebs (DESTRUCT) */
		public const int RESCOM_SEB_DESTRUCT = 43;

		/** Resource Common Sebs (Chara PumpKin) */
		public const int RESCOM_SEB_CHARA_PUMPKIN = 44;

		/// <summary>
		/// The common seb numbers, unlike the image numbers, run from 0 to 99 without a gap.
		/// Inserting a seb in the middle would renumber every seb after it.
		/// </summary>
		public const int RESCOM_SEB_CHARA_KUMAX = 45;

		/** Resource Common Sebs (WND EXP) */
		public const int RESCOM_SEB_WND_EXP = 46;

		/** Resource Common Sebs (MENU RT01) */
		public const int RESCOM_SEB_MENURT01 = 47;

		/** Resource Common Sebs (CHARA_HISHOKO01) */
		public const int RESCOM_SEB_CHARA_HISHOKO01 = 48;

		/** Resource Common Sebs (EFF_COIN) */
		public const int RESCOM_SEB_EFF_COIN = 49;

		/** Resource Common Sebs (FUKIDASHI) */
		public const int RESCOM_SEB_FUKIDASHI = 50;

		/** Resource Common Sebs (Icon Arrow) */
		public const int RESCOM_SEB_ARROW03 = 51;

		/// <summary>
		/// HEART and HEART01 take sebs 52 and 53, while their images are 204 and 217.
		/// </summary>
		public const int RESCOM_SEB_HEART = 52;

		/// <summary>
		/// Value 53.
		/// </summary>
		public const int RESCOM_SEB_HEART01 = 53;

		/// <summary>
		/// The HAVEOBJ sebs are 54 and 55, in the same order as their images, 225 and 226.
		/// </summary>
		public const int RESCOM_SEB_HAVEOBJ_MEDAL00 = 54;

		/// <summary>
		/// Value 55.
		/// </summary>
		public const int RESCOM_SEB_HAVEOBJ_PRIZE00 = 55;

		/// <summary>
		/// The level-up effect seb is 56. Its image is 96.
		/// </summary>
		public const int RESCOM_SEB_EF_LVUP = 56;

		/// <summary>
		/// This one seb is named for the build animation, whose images 234 to 236 are numbered
		/// separately.
		/// </summary>
		public const int RESCOM_SEB_BUILD_ANIME = 57;

		/// <summary>
		/// The GSET sebs take 58 to 60: back, STR and STR2.
		/// </summary>
		public const int RESCOM_SEB_WND_GSET_BACK = 58;

		/// <summary>
		/// Value 59.
		/// </summary>
		public const int RESCOM_SEB_WND_GSET_STR = 59;

		/// <summary>
		/// Value 60.
		/// </summary>
		public const int RESCOM_SEB_WND_GSET_STR2 = 60;

		/// <summary>
		/// The GDAY sebs take 61 to 63: bar, second bar and object.
		/// </summary>
		public const int RESCOM_SEB_WND_GDAY_BAR = 61;

		/// <summary>
		/// Value 62.
		/// </summary>
		public const int RESCOM_SEB_WND_GDAY_BAR2 = 62;

		/// <summary>
		/// Value 63.
		/// </summary>
		public const int RESCOM_SEB_WND_GDAY_OBJ = 63;

		/// <summary>
		/// This is 64. The progress bar image with a name is GP_PROGRESSBAR02, at 290.
		/// </summary>
		public const int RESCOM_SEB_GP_PROGRESSBAR = 64;

		/// <summary>
		/// Value 65, matching the image GP_GAMECLEAR at 267.
		/// </summary>
		public const int RESCOM_SEB_GP_GAMECLEAR = 65;

		/// <summary>
		/// Value 66, matching the image GP_GETHEART at 271.
		/// </summary>
		public const int RESCOM_SEB_GP_GETHEART = 66;

		/// <summary>
		/// This is 67, apart from the first two rectangle cursor sebs at 41 and 42.
		/// </summary>
		public const int RESCOM_SEB_CURSOR_RECT02 = 67;

		/// <summary>
		/// Value 68. The automatic door image is 280.
		/// </summary>
		public const int RESCOM_SEB_AUTODOOR = 68;

		/// <summary>
		/// This is 69. The rank-up star image is 132.
		/// </summary>
		public const int RESCOM_SEB_RANKUP_STAR = 69;

		/// <summary>
		/// Value 70. The wall window image is 286.
		/// </summary>
		public const int RESCOM_SEB_WALLWINDOW = 70;

		/// <summary>
		/// Value 71.
		/// </summary>
		public const int RESCOM_SEB_MEOCR_FACE = 71;

		/// <summary>
		/// Value 72.
		/// </summary>
		public const int RESCOM_SEB_ICON_RANK = 72;

		/// <summary>
		/// Value 73.
		/// </summary>
		public const int RESCOM_SEB_UNIFORM = 73;

		/// <summary>
		/// Value 74.
		/// </summary>
		public const int RESCOM_SEB_GENERATION_CATEGORY = 74;

		/// <summary>
		/// Value 75.
		/// </summary>
		public const int RESCOM_SEB_EFF_TENANTSTREN = 75;

		/// <summary>
		/// Value 76.
		/// </summary>
		public const int RESCOM_SEB_FUKIDASHI01 = 76;

		/// <summary>
		/// Value 77.
		/// </summary>
		public const int RESCOM_SEB_BUILDTAB = 77;

		/// <summary>
		/// The WALLPUT sebs are 78 and 79.
		/// </summary>
		public const int RESCOM_SEB_WALLPUT00 = 78;

		/// <summary>
		/// Value 79.
		/// </summary>
		public const int RESCOM_SEB_WALLPUT01 = 79;

		/// <summary>
		/// This is 80, far from the other GSET sebs at 58 to 60.
		/// </summary>
		public const int RESCOM_SEB_WND_GSET_DIFFICULT = 80;

		/// <summary>
		/// BUILD_ANIME10 and BUILD_ANIME11 have sebs 81 and 82, while the first three build
		/// animation images share the single name at 57.
		/// </summary>
		public const int RESCOM_SEB_BUILD_ANIME10 = 81;

		/// <summary>
		/// Value 82.
		/// </summary>
		public const int RESCOM_SEB_BUILD_ANIME11 = 82;

		/// <summary>
		/// The two touch scroll sebs, 83 and 84, have names that differ from the touch bar images
		/// at 343 and 344.
		/// </summary>
		public const int RESCOM_SEB_TOUCH_SCR_BAR = 83;

		/// <summary>
		/// Value 84.
		/// </summary>
		public const int RESCOM_SEB_TOUCH_SCR_ARW = 84;

		/// <summary>
		/// Value 85, matching the touch arrow image at 342.
		/// </summary>
		public const int RESCOM_SEB_TOUCH_ARROW = 85;

		/// <summary>
		/// FUKIDASHI02 and FUKIDASHI03 have sebs 86 and 87.
		/// </summary>
		public const int RESCOM_SEB_FUKIDASHI02 = 86;

		/// <summary>
		/// Value 87.
		/// </summary>
		public const int RESCOM_SEB_FUKIDASHI03 = 87;

		/// <summary>
		/// The settings object sebs are 88 and 89 for OBJ00 and OBJ01, then 92 and 93 for OBJ02 and
		/// OBJ03.
		/// </summary>
		public const int RESCOM_SEB_WND_SETTING_OBJ00 = 88;

		/// <summary>
		/// Value 89.
		/// </summary>
		public const int RESCOM_SEB_WND_SETTING_OBJ01 = 89;

		/// <summary>
		/// The two build special effect sebs are 90 and 91. They sit between the settings object
		/// sebs.
		/// </summary>
		public const int RESCOM_SEB_BUILD_SP_EFF00 = 90;

		/// <summary>
		/// Value 91.
		/// </summary>
		public const int RESCOM_SEB_BUILD_SP_EFF01 = 91;

		/// <summary>
		/// Value 92, continuing the settings object sebs after the build effect sebs.
		/// </summary>
		public const int RESCOM_SEB_WND_SETTING_OBJ02 = 92;

		/// <summary>
		/// Value 93.
		/// </summary>
		public const int RESCOM_SEB_WND_SETTING_OBJ03 = 93;

		/// <summary>
		/// Value 94.
		/// </summary>
		public const int RESCOM_SEB_BUILDTAB01 = 94;

		/// <summary>
		/// Value 95.
		/// </summary>
		public const int RESCOM_SEB_FUKIDASHI_BACK01 = 95;

		/// <summary>
		/// Value 96.
		/// </summary>
		public const int RESCOM_SEB_LOCATIONTEST_SIGNBOARD = 96;

		/// <summary>
		/// Value 97.
		/// </summary>
		public const int RESCOM_SEB_WND_ITEMAUTOSTOCK = 97;

		/// <summary>
		/// Value 98.
		/// </summary>
		public const int RESCOM_SEB_ICONFRAME00 = 98;

		/// <summary>
		/// This is 99, the last common seb number, which belongs to the medal chair image at 390.
		/// </summary>
		public const int RESCOM_SEB_GAME_MEDAL_CHAIR = 99;

		/** Resource Event Images (RESEVENT_IMG_CHARAGLAD00) */
		public const int RESEVENT_IMG_CHARAGLAD00 = 1;

		/** Resource Event Images (RESEVENT_IMG_CHARAGLAD01) */
		public const int RESEVENT_IMG_CHARAGLAD01 = 2;

		/** Resource Event Images (RESEVENT_IMG_CHARAGLAD02) */
		public const int RESEVENT_IMG_CHARAGLAD02 = 3;

		/** Resource Event Images (RESEVENT_IMG_CHARASAD00) */
		public const int RESEVENT_IMG_CHARASAD00 = 4;

		/** Resource Event Images (RESEVENT_IMG_CHARASAD01) */
		public const int RESEVENT_IMG_CHARASAD01 = 5;

		/** Resource Event Images (RESEVENT_IMG_CHARASAD02) */
		public const int RESEVENT_IMG_CHARASAD02 = 6;

		/** Resource Event Images (RESEVENT_IMG_FIREWORK) */
		public const int RESEVENT_IMG_FIREWORK = 7;

		/** Resource Event Images (RESEVENT_IMG_BACKMINI) */
		public const int RESEVENT_IMG_BACKMINI = 8;

		/// <summary>
		/// The event images take 9, 10 and 11 here. No seb constants are named for them. The event
		/// sebs cover only the six glad and sad character poses, 0 to 5.
		/// </summary>
		public const int RESEVENT_IMG_BACK_STOREFRONT = 9;

		/// <summary>
		/// Value 10.
		/// </summary>
		public const int RESEVENT_IMG_BACK_SAD = 10;

		/// <summary>
		/// Value 11. The next event image skips to 15.
		/// </summary>
		public const int RESEVENT_IMG_BACK_GLAD = 11;

		/// <summary>
		/// This is 15. BACKMINI01 and BACKMINI02 follow the plain BACKMINI, at 8, after a gap.
		/// </summary>
		public const int RESEVENT_IMG_BACKMINI01 = 15;

		/// <summary>
		/// Value 16.
		/// </summary>
		public const int RESEVENT_IMG_BACKMINI02 = 16;

		/// <summary>
		/// Value 17.
		/// </summary>
		public const int RESEVENT_IMG_GAMEPARTY = 17;

		/// <summary>
		/// This is 18, the highest event image number in this file.
		/// </summary>
		public const int RESEVENT_IMG_SHOP_BACK = 18;

		/** Resource Event Sebs (RESEVENT_SEB_CHARAGLAD00) */
		public const int RESEVENT_SEB_CHARAGLAD00 = 0;

		/** Resource Event Sebs (RESEVENT_SEB_CHARAGLAD01) */
		public const int RESEVENT_SEB_CHARAGLAD01 = 1;

		/** Resource Event Sebs (RESEVENT_SEB_CHARAGLAD02) */
		public const int RESEVENT_SEB_CHARAGLAD02 = 2;

		/** Resource Event Sebs (RESEVENT_SEB_CHARASAD00) */
		public const int RESEVENT_SEB_CHARASAD00 = 3;

		/** Resource Event Sebs (RESEVENT_SEB_CHARASAD01) */
		public const int RESEVENT_SEB_CHARASAD01 = 4;

		/** Resource Event Sebs (RESEVENT_SEB_CHARASAD02) */
		public const int RESEVENT_SEB_CHARASAD02 = 5;

		/** Resource Effect Images (RESEFFECT_IMG_EFF02) */
		public const int RESEFFECT_IMG_EFF02 = 2;

		/** Resource Effect Images (RESEFFECT_IMG_EFF03) */
		public const int RESEFFECT_IMG_EFF03 = 3;

		/** Resource Effect Images (RESEFFECT_IMG_SATSMOKE00) */
		public const int RESEFFECT_IMG_SATSMOKE00 = 4;

		/// <summary>
		/// The effect images jump from 4 to 6 here. The DROPITEM seb is 3.
		/// </summary>
		public const int RESEFFECT_IMG_DROPITEM = 6;

		/// <summary>
		/// This is 9. The aura images after it are numbered 10, 14, 18 and 21 for AURA00, AURA10,
		/// AURA01 and AURA02. The aura sebs, 5 to 8, go in the order AURA00, AURA01, AURA02,
		/// AURA10. An aura's image and seb therefore cannot be derived from each other.
		/// </summary>
		public const int RESEFFECT_IMG_SATSMOKE03 = 9;

		/** Resource Effect Sebs (RESEFFECT_IMG_AURA00) */
		public const int RESEFFECT_IMG_AURA00 = 10;

		/** Resource Effect Sebs (RESEFFECT_IMG_AURA10) */
		public const int RESEFFECT_IMG_AURA10 = 14;

		/** Resource Effect Sebs (RESEFFECT_IMG_AURA01) */
		public const int RESEFFECT_IMG_AURA01 = 18;

		/** Resource Effect Sebs (RESEFFECT_IMG_DESTRUCT) */
		public const int RESEFFECT_IMG_DESTRUCT = 19;

		/** Resource Effect Sebs (RESEFFECT_IMG_EF_KIRAKIRA) */
		public const int RESEFFECT_IMG_EF_KIRAKIRA = 20;

		/** Resource Effect Sebs (RESEFFECT_IMG_AURA02) */
		public const int RESEFFECT_IMG_AURA02 = 21;

		/** Resource Effect Sebs (RESEFFECT_SEB_EFF02) */
		public const int RESEFFECT_SEB_EFF02 = 0;

		/** Resource Effect Sebs (RESEFFECT_SEB_EFF03) */
		public const int RESEFFECT_SEB_EFF03 = 1;

		/** Resource Effect Sebs (RESEFFECT_SEB_SATSMOKE00) */
		public const int RESEFFECT_SEB_SATSMOKE00 = 2;

		/** Resource Effect Sebs (RESEFFECT_SEB_DROPITEM) */
		public const int RESEFFECT_SEB_DROPITEM = 3;

		/** Resource Effect Sebs (RESEFFECT_SEB_SATSMOKE03) */
		public const int RESEFFECT_SEB_SATSMOKE03 = 4;

		/** Resource Effect Sebs (RESEFFECT_SEB_AURA00) */
		public const int RESEFFECT_SEB_AURA00 = 5;

		/** Resource Effect Sebs (RESEFFECT_SEB_AURA01) */
		public const int RESEFFECT_SEB_AURA01 = 6;

		/** Resource Effect Sebs (RESEFFECT_SEB_AURA02) */
		public const int RESEFFECT_SEB_AURA02 = 7;

		/** Resource Effect Sebs (RESEFFECT_SEB_AURA10) */
		public const int RESEFFECT_SEB_AURA10 = 8;

		/** Resource Effect Sebs (RESEFFECT_SEB_DESTRUCT) */
		public const int RESEFFECT_SEB_DESTRUCT = 9;

		/** Resource Effect Sebs (RESEFFECT_SEB_EF_KIRAKIRA) */
		public const int RESEFFECT_SEB_EF_KIRAKIRA = 10;

		/** Resource TM(tournament) Images (RESTM_IMG_BG) */
		public const int RESTM_IMG_BG = 0;

		/** Resource TM(tournament) Images (RESTM_IMG_BTMWND) */
		public const int RESTM_IMG_BTMWND = 1;

		/** Resource TM(tournament) Images (RESTM_IMG_GALLERY) */
		public const int RESTM_IMG_GALLERY = 2;

		/** Resource TM(tournament) Images (RESTM_IMG_PRESENTER) */
		public const int RESTM_IMG_PRESENTER = 3;

		/** Resource TM(tournament) Images (RESTM_IMG_TOPBAR) */
		public const int RESTM_IMG_TOPBAR = 4;

		/** Resource TM(tournament) Images (RESTM_IMG_WINLOSE) */
		public const int RESTM_IMG_WINLOSE = 5;

		/** Resource TM(tournament) Images (RESTM_IMG_READYFIGHT) */
		public const int RESTM_IMG_READYFIGHT = 6;

		/** Resource TM(tournament) Images (RESTM_IMG_SCREEN00) */
		public const int RESTM_IMG_SCREEN00 = 10;

		/** Resource TM(tournament) Images (RESTM_IMG_SCREEN01) */
		public const int RESTM_IMG_SCREEN01 = 11;

		/** Resource TM(tournament) Images (RESTM_IMG_SCREEN10) */
		public const int RESTM_IMG_SCREEN10 = 20;

		/** Resource TM(tournament) Images (RESTM_IMG_SCREEN11) */
		public const int RESTM_IMG_SCREEN11 = 21;

		/** Resource TM(tournament) Images (RESTM_IMG_SCREEN12) */
		public const int RESTM_IMG_SCREEN12 = 22;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ00) */
		public const int RESTM_IMG_OBJ00 = 30;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ01) */
		public const int RESTM_IMG_OBJ01 = 31;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ02) */
		public const int RESTM_IMG_OBJ02 = 32;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ03) */
		public const int RESTM_IMG_OBJ03 = 33;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ04) */
		public const int RESTM_IMG_OBJ04 = 34;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ05) */
		public const int RESTM_IMG_OBJ05 = 35;

		/** Resource TM(tournament) Images (RESTM_IMG_EFF_HIT) */
		public const int RESTM_IMG_EFF_HIT = 50;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_BUTTON00) */
		public const int RESTM_IMG_TM_BUTTON00 = 51;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_BUTTON01) */
		public const int RESTM_IMG_TM_BUTTON01 = 52;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_BUTTON02) */
		public const int RESTM_IMG_TM_BUTTON02 = 53;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_BUTTON0_BACK) */
		public const int RESTM_IMG_TM_BUTTON0_BACK = 54;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_GUARD00) */
		public const int RESTM_IMG_TM_GUARD00 = 55;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_GUARD01) */
		public const int RESTM_IMG_TM_GUARD01 = 56;

		/** Resource TM(tournament) Images (RESTM_IMG_EFF_HIT01) */
		public const int RESTM_IMG_EFF_HIT01 = 57;

		/** Resource TM(tournament) Images (RESTM_IMG_EFF_HIT02) */
		public const int RESTM_IMG_EFF_HIT02 = 58;

		/** Resource TM(tournament) Images (RESTM_IMG_POWERDOWN) */
		public const int RESTM_IMG_POWERDOWN = 59;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ06) */
		public const int RESTM_IMG_OBJ06 = 60;

		/** Resource TM(tournament) Images (RESTM_IMG_OBJ07) */
		public const int RESTM_IMG_OBJ07 = 61;

		/** Resource TM(tournament) Images (RESTM_IMG_EFF_PIYOPIYO) */
		public const int RESTM_IMG_EFF_PIYOPIYO = 62;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_SHADOW00) */
		public const int RESTM_IMG_TM_SHADOW00 = 63;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_SHADOW01) */
		public const int RESTM_IMG_TM_SHADOW01 = 64;

		/** Resource TM(tournament) Images (RESTM_IMG_TM_SHADOW02) */
		public const int RESTM_IMG_TM_SHADOW02 = 65;

		/** Resource TM(tournament) Images (RESTM_IMG_EFF_JUMPSMOKE) */
		public const int RESTM_IMG_EFF_JUMPSMOKE = 66;

		/** Resource TM(tournament) Images (RESTM_IMG_STAMINASWEAT) */
		public const int RESTM_IMG_STAMINASWEAT = 67;

		/** Resource TM(tournament) Images (RESTM_IMG_EFF_KO) */
		public const int RESTM_IMG_EFF_KO = 68;

		/** Resource TM(tournament) Sebs (RESTM_SEB_BG) */
		public const int RESTM_SEB_BG = 0;

		/** Resource TM(tournament) Sebs (RESTM_SEB_GALLERY) */
		public const int RESTM_SEB_GALLERY = 1;

		/** Resource TM(tournament) Sebs (RESTM_SEB_OBJ0) */
		public const int RESTM_SEB_OBJ00 = 2;

		/** Resource TM(tournament) Sebs (RESTM_SEB_EFF_HIT) */
		public const int RESTM_SEB_EFF_HIT = 3;

		/** Resource TM(tournament) Sebs (RESTM_SEB_WINLOSE) */
		public const int RESTM_SEB_WINLOSE = 4;

		/** Resource TM(tournament) Sebs (RESTM_SEB_READYFIGHT) */
		public const int RESTM_SEB_READYFIGHT = 5;

		/** Resource TM(tournament) Sebs (RESTM_SEB_OBJ05) */
		public const int RESTM_SEB_OBJ05 = 6;

		/** Resource TM(tournament) Sebs (RESTM_SEB_TM_BUTTON00) */
		public const int RESTM_SEB_TM_BUTTON00 = 7;

		/** Resource TM(tournament) Sebs (RESTM_SEB_TM_BUTTON01) */
		public const int RESTM_SEB_TM_BUTTON01 = 8;

		/** Resource TM(tournament) Sebs (RESTM_SEB_TM_BUTTON02) */
		public const int RESTM_SEB_TM_BUTTON02 = 9;

		/** Resource TM(tournament) Sebs (RESTM_SEB_TM_GUARD00) */
		public const int RESTM_SEB_TM_GUARD00 = 10;

		/** Resource TM(tournament) Sebs (RESTM_SEB_TM_GUARD01) */
		public const int RESTM_SEB_TM_GUARD01 = 11;

		/** Resource TM(tournament) Sebs (RESTM_SEB_EFF_HIT01) */
		public const int RESTM_SEB_EFF_HIT01 = 12;

		/** Resource TM(tournament) Sebs (RESTM_SEB_EFF_HIT02) */
		public const int RESTM_SEB_EFF_HIT02 = 13;

		/** Resource TM(tournament) Sebs (RESTM_SEB_OBJ07) */
		public const int RESTM_SEB_OBJ07 = 14;

		/** Resource TM(tournament) Sebs (RESTM_SEB_EFF_PIYOPIYO) */
		public const int RESTM_SEB_EFF_PIYOPIYO = 15;

		/** Resource TM(tournament) Sebs (RESTM_SEB_TM_SHADOW) */
		public const int RESTM_SEB_TM_SHADOW = 16;

		/** Resource TM(tournament) Sebs (RESTM_SEB_EFF_JUMPSMOKE) */
		public const int RESTM_SEB_EFF_JUMPSMOKE = 17;

		/** Resource TM(tournament) Sebs (RESTM_SEB_STAMINASWEAT) */
		public const int RESTM_SEB_STAMINASWEAT = 18;

		/** Resource TM(tournament) Sebs (RESTM_SEB_EFF_KO) */
		public const int RESTM_SEB_EFF_KO = 19;

		/** Resource GameAnime Images (RESGA_IMG_UFO_ARM) */
		public const int RESGA_IMG_UFO_ARM = 0;

		/** Resource GameAnime Images (RESGA_IMG_UFO_BACK) */
		public const int RESGA_IMG_UFO_BACK = 1;

		/** Resource GameAnime Images (RESGA_IMG_UFO_EFGET) */
		public const int RESGA_IMG_UFO_EFGET = 2;

		/** Resource GameAnime Images (RESGA_IMG_UFO_HOLE) */
		public const int RESGA_IMG_UFO_HOLE = 3;

		/** Resource GameAnime Sebs (RESGA_SEB_UFO_ARM) */
		public const int RESGA_SEB_UFO_ARM = 0;

		/** Resource GameAnime Sebs (RESGA_SEB_UFO_EFGET) */
		public const int RESGA_SEB_UFO_EFGET = 1;

		/** Resource WM(tournament) Images (RESWM_IMG_BG) */
		public const int RESWM_IMG_BG = 0;

		/** Resource TM(tournament) Images (RESWM_IMG_OBJ00) */
		public const int RESWM_IMG_OBJ00 = 1;

		/** Resource WM(tournament) Sebs (RESWM_SEB_OBJ00) */
		public const int RESWM_SEB_OBJ00 = 0;

		/** Resource Sound Images (RESSOUND_SND_BGM_FIGHT_A1) */
		public const int RESSOUND_SND_BGM_FIGHT_A1 = 0;

		/** Resource Sound Images (RESSOUND_SND_BGM_FIGHT_B1) */
		public const int RESSOUND_SND_BGM_FIGHT_B1 = 1;

		/** Resource Sound Images (RESSOUND_SND_BGM_MAIN) */
		public const int RESSOUND_SND_BGM_MAIN = 2;

		/** Resource Sound Images (RESSOUND_SND_BGM_PODIUM) */
		public const int RESSOUND_SND_BGM_PODIUM = 3;

		/** Resource Sound Images (RESSOUND_SND_BGM_EVENT1) */
		public const int RESSOUND_SND_BGM_EVENT1 = 4;

		/** Resource Sound Images (RESSOUND_SND_BGM_MAIN_UPPER1) */
		public const int RESSOUND_SND_BGM_MAIN_UPPER1 = 5;

		/** Resource Sound Images (RESSOUND_SND_BGM_TITLE) */
		public const int RESSOUND_SND_BGM_TITLE = 6;

		/** Resource Sound Images (RESSOUND_SND_SE_YOROKOBI) */
		public const int RESSOUND_SND_SE_YOROKOBI = 7;

		/** Resource Sound Images (RESSOUND_SND_SE_YOROKOBI_SHORT) */
		public const int RESSOUND_SND_SE_YOROKOBI_SHORT = 8;

		/** Resource Sound Images (RESSOUND_SND_SE_KANASHIMI) */
		public const int RESSOUND_SND_SE_KANASHIMI = 9;

		/** Resource Sound Images (RESSOUND_SND_SE_KANASHIMI_SHORT) */
		public const int RESSOUND_SND_SE_KANASHIMI_SHORT = 10;

		/** Resource Sound Images (RESSOUND_SND_SE_KUCHIBUE) */
		public const int RESSOUND_SND_SE_KUCHIBUE = 11;

		/** Resource Sound Images (RESSOUND_SND_SE_ZAWAMEKI) */
		public const int RESSOUND_SND_SE_ZAWAMEKI = 12;

		/** Resource Sound Images (RESSOUND_SND_SE_CRANEGAME) */
		public const int RESSOUND_SND_SE_CRANEGAME = 13;

		/** Resource Sound Images (RESSOUND_SND_SE_MEDALGAME) */
		public const int RESSOUND_SND_SE_MEDALGAME = 14;

		/** Resource Sound Images (RESSOUND_SND_SE_VIDEOGAME) */
		public const int RESSOUND_SND_SE_VIDEOGAME = 15;

		/** Resource Sound Images (RESSOUND_SND_SE_ATK_LV1) */
		public const int RESSOUND_SND_SE_ATK_LV1 = 16;

		/** Resource Sound Images (RESSOUND_SND_SE_ATK_LV2) */
		public const int RESSOUND_SND_SE_ATK_LV2 = 17;

		/** Resource Sound Images (RESSOUND_SND_SE_ATK_LV3) */
		public const int RESSOUND_SND_SE_ATK_LV3 = 18;

		/** Resource Sound Images (RESSOUND_SND_SE_ATK_HISSATU) */
		public const int RESSOUND_SND_SE_ATK_HISSATU = 19;

		/** Resource Sound Images (RESSOUND_SND_06DECIDE) */
		public const int RESSOUND_SND_06DECIDE = 20;

		/** Resource Sound Images (RESSOUND_SND_SE_KIRAN1) */
		public const int RESSOUND_SND_SE_KIRAN1 = 21;

		/** Resource Sound Images (RESSOUND_SND_SE_BU) */
		public const int RESSOUND_SND_SE_BU = 22;

		/** Resource Sound Images (RESSOUND_SND_SE_07) */
		public const int RESSOUND_SND_SE_07 = 23;

		/** Resource Sound Images (RESSOUND_SND_SE_KIRAN2) */
		public const int RESSOUND_SND_SE_KIRAN2 = 24;

		/** Resource Sound Images (RESSOUND_SND_SE_03_MISS) */
		public const int RESSOUND_SND_SE_03_MISS = 25;

		/** Resource Sound Images (RESSOUND_SND_SE_04_KIRAN3) */
		public const int RESSOUND_SND_SE_04_KIRAN3 = 26;

		#region SOFTKEY

		/** Soft Key result (NONT SELECTED) */
		public const int SOFT_NONE = 0;

		/** Soft Key result (KETTEI) */
		public const int SOFT_KETTEI = 1;

		/** Soft Key result (END) */
		public const int SOFT_END = 2;

		/** Soft Key result (MODORU) */
		public const int SOFT_MODORU = 3;

		/** Soft Key result (HAI) */
		public const int SOFT_HAI = 4;

		/** Soft Key result (IIE) */
		public const int SOFT_IIE = 5;

		/** Soft Key result (KAKUNIN) */
		public const int SOFT_KAKUNIN = 6;

		/** Soft Key result (SAVE) */
		public const int SOFT_SAVE = 7;

		/** Soft Key result (MENU) */
		public const int SOFT_MENU = 8;

		/** Soft Key result (MAP) */
		public const int SOFT_MAP = 9;

		/** Soft Key result (HELP) */
		public const int SOFT_HELP = 10;

		/** Soft Key result (MY) */
		public const int SOFT_MY = 11;

		/** Soft Key result (HIGH_RANK) */
		public const int SOFT_HIGH_RANK = 12;

		/** Soft Key result (SITE) */
		public const int SOFT_SITE = 13;

		/** Soft Key result (LEFT) */
		public const int SOFT_LEFT = 14;

		/** Soft Key result (RIGHT) */
		public const int SOFT_RIGHT = 15;

		/** Soft Key result (AUTO) */
		public const int SOFT_AUTO = 16;

		/** Soft Key result (HINT) */
		public const int SOFT_HINT = 17;

		/** Soft Key result (CHANGE) */
		public const int SOFT_CHANGE = 18;

		/** Soft Key result (REMOVE) */
		public const int SOFT_REMOVE = 19;

		/** Soft Key result (EXPLAIN) */
		public const int SOFT_EXPLAIN = 20;

		/** Soft Key result (INFO) */
		public const int SOFT_INFO = 21;

		/** Soft Key result (SCOPE) */
		public const int SOFT_SCOPE = 22;

		/** Soft Key result (CUSTOMER) */
		public const int SOFT_CUSTOMER = 23;

		/** Soft Key result (TENANT) */
		public const int SOFT_TENANT = 24;

		/** Soft Key result (ON) */
		public const int SOFT_ON = 25;

		/** Soft Key result (OFF) */
		public const int SOFT_OFF = 26;

		/** Soft Key result (CHANGEMAP) */
		public const int SOFT_CHANGEMAP = 27;

		/** Soft Key result (DESTRUCT) */
		public const int SOFT_DESTRUCT = 28;

		/** Soft Key result (GIVEUP) */
		public const int SOFT_GIVEUP = 29;

		/** Soft Key result (CHARGE) */
		public const int SOFT_CHARGE = 30;

		/** Soft Key result (STOCK) */
		public const int SOFT_STOCK = 31;

		/** Soft Key result (CANCEL) */
		public const int SOFT_CANCEL = 32;

		/** Soft Key result (BENCH) */
		public const int SOFT_BENCH = 33;

		/** Soft Key result (EDIT) */
		public const int SOFT_EDIT = 34;

		/** Soft Key result (ADVANCE) */
		public const int SOFT_ADVANCE = 35;

		/** Soft Key result (PRINT) */
		public const int SOFT_PRINT = 36;

		/** Soft Key result (DEBUG) */
		public const int SOFT_DEBUG = 37;

		/** Soft Key result (INVERSION) */
		public const int SOFT_INVERSION = 38;

		/** Soft Key result (PLACE) */
		public const int SOFT_PLACE = 39;

		/** Soft Key result (DISCONTINUE) */
		public const int SOFT_DISCONTINUE = 40;

		/** Soft Key result (SERVICE) */
		public const int SOFT_SERVICE = 41;

		/** Soft Key result (JOBCHANGE) */
		public const int SOFT_JOBCHANGE = 42;

		/** Soft Key result (START) */
		public const int SOFT_START = 43;

		/** Soft Key result (PLAY) */
		public const int SOFT_PLAY = 44;

		/** Soft Key result (TM) */
		public const int SOFT_TM = 45;

		/** Soft Key result (INFOCHANGE) */
		public const int SOFT_INFOCHANGE = 46;

		/** Soft Key result (REPLACE) */
		public const int SOFT_REPLACE = 47;

		/** Soft Key result (NAME) */
		public const int SOFT_NAME = 48;

		/** Soft Key result (BATTLE) */
		public const int SOFT_BATTLE = 49;

		/** Soft Key result (SETUP) */
		public const int SOFT_SETUP = 50;

		/** Soft Key result (ALLCHANGE) */
		public const int SOFT_ALLCHANGE = 51;

		/** Soft Key result (BONUS) */
		public const int SOFT_BONUS = 52;

		/** Soft Key result (DISMISSAL) */
		public const int SOFT_DISMISSAL = 53;

		/** Soft Key result (SHUFFLE) */
		public const int SOFT_SHUFFLE = 54;

		/** Soft Key result (AUTOSTOCK) */
		public const int SOFT_AUTOSTOCK = 55;

		/** Soft Key result (RECYCLE) */
		public const int SOFT_RECYCLE = 56;

		/** Soft Key result (SPCORNER) */
		public const int SOFT_SPCORNER = 57;

		/** Soft Key result (MOVE) */
		public const int SOFT_MOVE = 58;
		#endregion

		#region Save data

		#region Save Data (System)

		/** Save Data PROPERTY (DLFile End) */
		public const int SYSSAVEP_END = 0;

		/** Save Data INT (Save Data version) */
		public const int SYSSAVEI_VER = 0;

		/** Save Data INT (BitFlag) */
		public const int SYSSAVEI_FLAG = 1;

		/** Save Data INT (DL Count) */
		public const int SYSSAVEI_DLCNT = 2;

		/** Save Data INT (BGM Level 0-3) */
		public const int SYSSAVEI_BGM_LEVEL = 3;

		/** Save Data INT (SE Level 0-3) */
		public const int SYSSAVEI_SE_LEVEL = 4;

		/** Save Data INT (Regist Wait) */
		public const int SYSSAVEI_REGIST_WAIT = 5;

		/** Save Data INT (Save1 Date) */
		public const int SYSSAVEI_SAVE1_DATE = 6;

		/** Save Data INT (Save2 Date) */
		public const int SYSSAVEI_SAVE2_DATE = 7;

		/** Save Data INT (Current save) 0-2 */
		public const int SYSSAVEI_CURRENT_SAVE = 8;

		/** Save Data INT (Open HighSpeed) */
		public const int SYSSAVEI_OPEN_HIGHSPEED = 9;

		/** Save Data INT (Trophy) */
		public const int SYSSAVEI_TROPHY = 10;

		/** Save Data INT (Auto Save1 Date) */
		public const int SYSSAVEI_AUTO1_DATE = 11;

		/** Save Data INT (Auto Save2 Date) */
		public const int SYSSAVEI_AUTO2_DATE = 12;

		/** Save Data INT (Screen Orientation) */
		public const int SYSSAVEI_SCREEN_ORIENTATION = 13;

		/** Save Data INT (Currency) */
		public const int SYSSAVEI_CURRENCY = 14;

		/** Save Data INT (0=A 1=X 2=B ( Global = 0 ) 3=PadMode ) */
		public const int SYSSAVEI_PADMODE = 15;

		/** Array SAVE Data INT (END) */
		public const int SYSSAVEI_END = 16;


		/** Save Data LONG (High score) */
		public const int SYSSAVEL_HIGHSCORE = 0;

		/** Save Data LONG (Net High score) */
		public const int SYSSAVEL_NET_HIGHSCORE = 1;

		/** Save Data LONG (Money High score) */
		public const int SYSSAVEL_MONEY_HIGHSCORE = 2;

		/** Save Data LONG (Money Net High score) */
		public const int SYSSAVEL_MONEY_NET_HIGHSCORE = 3;

		/** Save Data LONG (END) */
		public const int SYSSAVEL_END = 4;

		/** Save Data FLAG */
		public const int SYSSAVE_FLAG_RES_DOWNLOADED = 0x01;

		/** Save Data STR (High score name) */
		public const int SYSSAVES_HIGHSCORE_NAME = 0;

		/** Save Data STR (Money High score name) */
		public const int SYSSAVES_MONEY_HIGHSCORE_NAME = 1;

		/** Save Data STR (Save Data1 Name) */
		public const int SYSSAVES_SAVE1_NAME = 2;

		/** Save Data STR (Save Data2 Name) */
		public const int SYSSAVES_SAVE2_NAME = 3;

		/** Save Data STR (Save Data1 Money) */
		public const int SYSSAVES_SAVE1_MONEY = 4;

		/** Save Data STR (Save Data2 Money) */
		public const int SYSSAVES_SAVE2_MONEY = 5;

		/** Save Data STR (AutoSave Data1 Name) */
		public const int SYSSAVES_AUTO1_NAME = 6;

		/** Save Data STR (AutoSave Data2 Name) */
		public const int SYSSAVES_AUTO2_NAME = 7;

		/** Save Data STR (AutoSave Data1 Money) */
		public const int SYSSAVES_AUTO1_MONEY = 8;

		/** Save Data STR (AutoSave Data2 Money) */
		public const int SYSSAVES_AUTO2_MONEY = 9;

		/** Save Data STR (Error End) */
		public const int SYSSAVES_ERROR = 10;

		/** Save Data STR (Error Match End) */
		public const int SYSSAVES_ERROR_MATCH = 11;

		/** Save Data STR (END) */
		public const int SYSSAVES_END = 12;
		#endregion

		#region Save Data (Game)

		/** Save Data BYTES (Guest State) */
		public const int SYSSAVEB_GUEST_STATE = 0;

		/** Save Data BYTES (GameGenre) */
		public const int SYSSAVEB_GAME_GENREP = 1;

		/** Save Data BYTES (SpCorner Discovery) */
		public const int SYSSAVEB_SPCORNER_DISCOVER = 2;

		/** Save Data BYTES (Guest) */
		public const int SYSSAVEB_GUEST = 3;

		/** Save Data BYTES (ActChara Data) */
		public const int SYSSAVEB_ACTCHARA_STATE = 4;

		/** Save Data BYTES (END) */
		public const int SYSSAVEB_END = 5;
		#endregion

		#endregion

		#region Data
		/** Data Category (Chip) */
		public const int DATA_CHIP = 0;

		/** Data Category (Event) */
		public const int DATA_EVENT = 1;

		/** Data Category (Talk) */
		public const int DATA_TALK = 2;

		/** Data Category (Furniture) */
		public const int DATA_FURNITURE = 3;

		/** Data Category (FurnitureSet) */
		public const int DATA_FURNITURESET = 4;

		/** Save Data PROPERTY (Event Num) */
		public const int SAVEP_EVENT_NUM = 0;

		/** Save Data PROPERTY (Event Num 1) */
		public const int SAVEP_EVENT_NUM1 = 1;

		/** Save Data PROPERTY (Event Num 2) */
		public const int SAVEP_EVENT_NUM2 = 2;

		/** Save Data PROPERTY (END) */
		public const int SAVEP_END = 3;

		/** Save Data INT (Save Version) */
		public const int SAVEI_SAVEVER = 0;

		/** Save Data INT (Year) */
		public const int SAVEI_YEAR = 1;

		/** Save Data INT (Month) */
		public const int SAVEI_MONTH = 2;

		/** Save Data INT (Week) */
		public const int SAVEI_WEEK = 3;

		/** Save Data INT (Time) */
		public const int SAVEI_TIME = 4;

		/** Save Data INT (Old Time) */
		public const int SAVEI_TIME_OLD = 5;

		/** Save Data INT (GameSec) */
		public const int SAVEI_GAMESEC = 6;

		/** Save Data INT (Customer InStore Max) */
		public const int SAVEI_CUSTOMER_INSTORE = 7;

		/** Save Data INT (Flag) */
		public const int SAVEI_FLAG = 8;

		/** Save Data INT (RIDE TALK CHARA) */
		public const int SAVEI_RIDE_TALK_CHARA = 9;

		/** Save Data INT (MAINBGM GRADE) */
		public const int SAVEI_MAIN_BGM_GRADE = 10;

		/** Save Data INT (Report) */
		public const int SAVEI_REPORT = 11;

		/** Save Data INT (Quality) */
		public const int SAVEI_QUALITY = 12;

		/** Save Data INT (Game Speed) */
		public const int SAVEI_GAME_SPEED = 13;

		/** Save Data INT (Ending) */
		public const int SAVEI_ENDING = 14;

		/** Save Data INT (SaveData VERSION) */
		public const int SAVEI_SAVEDATA_VERSION = 15;

		/** Save Data INT (END) */
		public const int SAVEI_END = 16;

		/** Save Data FLAG (Reporter) */
		public const int FLAG_REPORTER = 0x01;

		/** Save Data LONG (Money) */
		public const int SAVEL_MONEY = 0;

		/** Save Data LONG (PR) */
		public const int SAVEL_PR = 1;

		/** Save Data LONG (VTR) */
		public const int SAVEL_VTR = 2;

		/** Save Data LONG (END) */
		public const int SAVEL_END = 3;

		/** Save Data STR (Name) */
		public const int SAVES_NAME = 0;

		/** Save Data STR (END) */
		public const int SAVES_END = 1;

		/** Save Data BYTES (Delay Events) */
		public const int SAVEB_DELAY_EVENTS = 0;

		/** Save Data BYTES (ActChara Data) */
		public const int SAVEB_ACTCHARADATA = 1;

		/** Save Data BYTES (Activity Data) */
		public const int SAVEB_ACTIVITYDATA = 2;

		/** Save Data BYTES (BaseGame Data) */
		public const int SAVEB_BASEGAMEDATA = 3;

		/** Save Data BYTES (Guest Data) */
		public const int SAVEB_GUESTDATA = 4;

		/** Save Data BYTES (HSC Data) */
		public const int SAVEB_HSCDATA = 5;

		/** Save Data BYTES (Item Data) */
		public const int SAVEB_ITEMDATA = 6;

		/** Save Data BYTES (TM Data) */
		public const int SAVEB_TMDATA = 7;

		/** Save Data BYTES (TM Bonus Data) */
		public const int SAVEB_TMBONUSDATA = 8;

		/** Save Data BYTES (SpCorner Data) */
		public const int SAVEB_SPCORNERDATA = 9;

		/** Save Data BYTES (Generation Data) */
		public const int SAVEB_GENERATIONDATA = 10;

		/** Save Data BYTES (User Data) */
		public const int SAVEB_USERDATA = 11;

		/** Save Data BYTES (Camera Data) */
		public const int SAVEB_CAMERA = 12;

		/** Save Data BYTES (Map Data) */
		public const int SAVEB_MAP = 13;

		/** Save Data BYTES (Human Data) */
		public const int SAVEB_HUMAN = 14;

		/** Save Data BYTES (Group Data) */
		public const int SAVEB_GROUP = 15;

		/** Save Data BYTES (GameData Data) */
		public const int SAVEB_GAMEDATA = 16;

		/** Save Data BYTES (GameMachine Data) */
		public const int SAVEB_GAMEMACHINE = 17;

		/** Save Data BYTES (END) */
		public const int SAVEB_END = 18;

		#endregion

		#region Week
		/** Week time */
		public const int WEEK_SECOND = 3 * 60 * 60;

		/** There is one day per week */
		public const int ONE_DAY_WEEK = 4;
		#endregion

		#region PopupScript
		/** PopupScript (assist) */
		public const int POPUP_ASSIST = 0;

		/** System Message (GameMachineSet) */
		public const int SYSMSG_GAMEMACHINESET = 0;
		#endregion

		#region Map

		/** Map Number MAX */
		public const int MAP_MAX = 3;

		#region Map (Chip)

		/** Chip Attribute (Kouzi) */
		public const int CHIP_KOUZI = 0;

		/// <summary>
		/// The chip numbers here are 0 and 4, then 38 to 41 for the four lobby chips. Chip numbers
		/// are sparse values, not a count.
		/// </summary>
		public const int CHIP_GROUND = 4;

		/** Chip Category (outCounter) */
		public const int CHIP_LOBBY_OUTCOUNTER = 38;

		/** Chip Attribute (corridor) */
		public const int CHIP_LOBBY_CORRIDOR = 39;

		/** Chip Category (inCounter) */
		public const int CHIP_LOBBY_INCOUNTER = 40;

		/** Chip Category (entrance) */
		public const int CHIP_LOBBY_ENTRANCE = 41;
		#endregion

		#region Map (Event)

		/** Event Category (Ed1) */
		public const int EVENT_ED_1 = 0;

		/** Event Category (Ed) */
		public const int EVENT_ED_HIGHSCORE_1 = 1;

		/** Event Category (Ed) */
		public const int EVENT_ED_HIGHSCORE_2 = 2;

		/** Event Category (Ed2) */
		public const int EVENT_ED_2 = 3;

		/** Event Category (Introduction) */
		public const int EVENT_INTRODUCTION = 4;

		/** Event Category (Shop Welcome) */
		public const int EVENT_SHOP_WELCOME = 5;

		/** Event Category (Shop Always) */
		public const int EVENT_SHOP_ALWAYS = 6;

		/** Event Category (None Money) */
		public const int EVENT_NONE_MONEY = 7;

		/** Event Category (None Heart) */
		public const int EVENT_NONE_HEART = 8;

		/** Event Category (None Devel) */
		public const int EVENT_NONE_DEVEL = 9;

		/** Event Category (Shop None) */
		public const int EVENT_SHOP_NONE = 10;

		/** Event Category (Shop Sell None) */
		public const int EVENT_SHOP_NONE_SELL = 11;

		/** Event Category (Item None) */
		public const int EVENT_ITEM_NONE = 12;

		/** Event Category (Item None Food) */
		public const int EVENT_ITEM_NONE_FOOD = 13;

		/** Event Category (Tenant None) */
		public const int EVENT_TENANT_NONE = 14;

		/** Event Category (Invite Guest None) */
		public const int EVENT_INVITEGUEST_NONE = 15;

		/** Event Category (Clerk Recruit None) */
		public const int EVENT_CLERKRECRUIT_NOT = 16;

		/** Event Category (GameDevelop None) */
		public const int EVENT_GAMEDEVELOP_ITEMNONE = 17;

		/** Event Category (GameDevelop Full) */
		public const int EVENT_GAMEDEVELOP_ITEMFULL = 18;

		/** Event Category (Activity None) */
		public const int EVENT_ACTIVITY_NONE = 19;

		/** Event Category (Not GuestChase) */
		public const int EVENT_NOT_GUESTCHASE = 20;

		/** Event Category (Not DevelGame) */
		public const int EVENT_NOT_DEVELGAME = 21;

		/** Event Category (Init Tm Lose 1) */
		public const int EVENT_INIT_TM_LOSE1 = 22;

		/** Event Category (Tm Lose 1) */
		public const int EVENT_TM_LOSE1 = 23;

		/** Event Category (Tm Lose 2) */
		public const int EVENT_TM_LOSE2 = 24;

		/** Event Category (Tm Win) */
		public const int EVENT_TM_WIN = 25;

		/** Event Category (Init Lvup) */
		public const int EVENT_INIT_LVUP = 26;

		/** Event Category (Init Win Setup) */
		public const int EVENT_INIT_WIN_SETUP = 27;

		/** Event Category (Init Win GameRoom) */
		public const int EVENT_INIT_WIN_GAMEROOM = 28;

		/** Event Category (Init Win GameRoom Sele) */
		public const int EVENT_INIT_WIN_GAMEROOM_GAMESELE = 29;

		/** Event Category (Init Win Activity) */
		public const int EVENT_INIT_WIN_ACTIVITY = 30;

		/** Event Category (Init Win Hsc) */
		public const int EVENT_INIT_WIN_HSCORE = 31;

		/** Event Category (Init Win Cap) */
		public const int EVENT_INIT_WIN_CAP = 32;

		/** Event Category (Init Befriend) */
		public const int EVENT_INIT_BEFRIEND = 33;

		/** Event Category (Init SpCorner) */
		public const int EVENT_INIT_SPCORNER = 34;

		/** Event Category (Init GameSetup) */
		public const int EVENT_INIT_GAME_SETUP = 35;

		/** Event Category (Init VAE Summer) */
		public const int EVENT_INIT_VAE_SUMMER = 36;

		/** Event Category (VAE Spring) */
		public const int EVENT_VAE_SPRING = 37;

		/** Event Category (VAE Summer) */
		public const int EVENT_VAE_SUMMER = 38;

		/** Event Category (VAE Winter) */
		public const int EVENT_VAE_WINTER = 39;

		/** Event Category (GetGuest ActLvUp) */
		public const int EVENT_GETGUEST_ACTLVUP = 40;

		/** Event Category (TM 1month 1) */
		public const int EVENT_TM_1MONTH1 = 41;

		/** Event Category (Rankup News) */
		public const int EVENT_RANKUP_NEWS = 42;

		/** Event Category (Rankup Achieve) */
		public const int EVENT_RANKUP_ACHIEVE = 43;

		/** Event Category (Rankup Achieve Oneself) */
		public const int EVENT_RANKUP_ACHIEVE_ONESELF = 44;

		/** Event Category (Rankup Yet) */
		public const int EVENT_RANKUP_YET = 45;

		/** Event Category (Rankup Yet Rest1) */
		public const int EVENT_RANKUP_YET_REST1 = 46;

		/** Event Category (Rankup After Achieve Msg) */
		public const int EVENT_RANKUP_AFTER_ACHIEVE_MSG = 47;

		/** Event Category (Rankup Next) */
		public const int EVENT_RANKUP_NEXT = 48;

		/** Event Category (Rankup After Achieve Award 1) */
		public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD1 = 49;

		/** Event Category (Rankup After Achieve Award 2) */
		public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD2 = 50;

		/** Event Category (Rankup After Achieve Award 3) */
		public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD3 = 51;

		/** Event Category (Rankup After Achieve Award 4) */
		public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD4 = 52;

		/** Event Category (Rankup After Achieve Award Last1) */
		public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD_LAST = 53;

		/** Event Category (Rankup Max) */
		public const int EVENT_RANKUP_MAX = 54;

		/** Event Category (Init Rankup Explain00) */
		public const int EVENT_RANKUP_EXPLAIN00 = 55;

		/** Event Category (Init Rankup Explain01) */
		public const int EVENT_RANKUP_EXPLAIN01 = 56;

		/** Event Category (Init Rankup Explain02) */
		public const int EVENT_RANKUP_EXPLAIN02 = 57;

		/** Event Category (Init Rankup Explain03) */
		public const int EVENT_RANKUP_EXPLAIN03 = 58;

		/** Event Category (Init Rankup Explain04) */
		public const int EVENT_RANKUP_EXPLAIN04 = 59;

		/** Event Category (Init Rankup Explain05) */
		public const int EVENT_RANKUP_EXPLAIN05 = 60;

		/** Event Category (Init Rankup Explain06) */
		public const int EVENT_RANKUP_EXPLAIN06 = 61;

		/** Event Category (Init Rankup Explain07) */
		public const int EVENT_RANKUP_EXPLAIN07 = 62;

		/** Event Category (Init Rankup Explain08) */
		public const int EVENT_RANKUP_EXPLAIN08 = 63;

		/** Event Category (Activity Stay Start) */
		public const int EVENT_ACTIVITY_STAY_START = 64;

		/** Event Category (Activity Stay Finish) */
		public const int EVENT_ACTIVITY_STAY_FINISH = 65;

		/** Event Category (Activity Act Start) */
		public const int EVENT_ACTIVITY_ACT_START = 66;

		/** Event Category (Activity Act Finish) */
		public const int EVENT_ACTIVITY_ACT_FINISH = 67;

		/** Event Category (Activity Clerk Finish) */
		public const int EVENT_ACTIVITY_CLERKRECRUIT_FINISH = 68;

		/** Event Category (Activity Extend Finish) */
		public const int EVENT_ACTIVITY_EXTEND_FINISH = 69;

		/** Event Category (Activity ExtendConst Finish) */
		public const int EVENT_ACTIVITY_EXTENDCONST_FINISH = 70;

		/** Event Category (Init Win Activity Act) */
		public const int EVENT_INIT_WIN_ACTIVITY_ACT = 71;

		/** Event Category (Activity Pripare Click) */
		public const int EVENT_ACTIVITY_PRIPARE_CLICK = 72;

		/** Event Category (Achieve HighScore) */
		public const int EVENT_ACHIEVE_HIGHSCORE = 73;

		/** Event Category (Achieve HighScore Congratulate) */
		public const int EVENT_ACHIEVE_HIGHSCORE_CONGRATULATE = 74;

		/** Event Category (TM GuestSelect) */
		public const int EVENT_TM_GUESTSELECT = 75;

		/** Event Category (TM Guest Comment) */
		public const int EVENT_TM_GUEST_COMMENT = 76;

		/** Event Category (TM Guest Comment 01) */
		public const int EVENT_TM_GUEST_COMMENT01 = 77;

		/** Event Category (TM Guest Comment 02) */
		public const int EVENT_TM_GUEST_COMMENT02 = 78;

		/** Event Category (TM Guest Comment 03) */
		public const int EVENT_TM_GUEST_COMMENT03 = 79;

		/** Event Category (TM Guest Comment 04) */
		public const int EVENT_TM_GUEST_COMMENT04 = 80;

		/** Event Category (TM Guest Comment 05) */
		public const int EVENT_TM_GUEST_COMMENT05 = 81;

		/** Event Category (TM Guest Comment 06) */
		public const int EVENT_TM_GUEST_COMMENT06 = 82;

		/** Event Category (Clerk Dismissal Result1) */
		public const int EVENT_CLERKDISMISSAL_ONLY1 = 83;

		/** Event Category (Clerk Dismissal Msg00) */
		public const int EVENT_CLERKDISMISSAL_MSG00 = 84;

		/** Event Category (Clerk Dismissal Msg01) */
		public const int EVENT_CLERKDISMISSAL_MSG01 = 85;

		/** Event Category (Clerk Dismissal Msg02) */
		public const int EVENT_CLERKDISMISSAL_MSG02 = 86;

		/** Event Category (Clerk Dismissal Msg03) */
		public const int EVENT_CLERKDISMISSAL_MSG03 = 87;

		/** Event Category (Clerk Employ Msg00) */
		public const int EVENT_CLERKEMPLOY_MSG00 = 88;

		/** Event Category (Clerk Employ Msg01) */
		public const int EVENT_CLERKEMPLOY_MSG01 = 89;

		/** Event Category (Clerk Employ Msg02) */
		public const int EVENT_CLERKEMPLOY_MSG02 = 90;

		/** Event Category (Clerk Employ Msg03) */
		public const int EVENT_CLERKEMPLOY_MSG03 = 91;

		/** Event Category (Group Member Max 2) */
		public const int EVENT_GR_MEMBER_MAX2 = 92;

		/** Event Category (Group Member 0) */
		public const int EVENT_GR_MEMBER0 = 93;

		/** Event Category (Devel Finish) */
		public const int EVENT_DEVEL_FINISH = 94;

		/** Event Category (Devel Now) */
		public const int EVENT_DEVEL_NOW = 95;

		/** Event Category (Finish Devel) */
		public const int EVENT_DEVEL_FINISH_NOW = 96;

		/** Event Category (PripareFinish) */
		public const int EVENT_ACTIVITY_PRIPARE_FINISH = 97;

		/** Event Category (Rival Appear) */
		public const int EVENT_RIVAL_APPEAR = 98;

		/** Event Category (Pampkin) */
		public const int EVENT_INIT_PAMPKIN = 99;

		/** Event Category (GameDevel Capacity Over) */
		public const int EVENT_GAMEDEVEL_CAPACITY_OVER = 100;

		/** Event Category (GameDevel Item 0) */
		public const int EVENT_GAMEDEVEL_ITEM0 = 101;

		/** Event Category (Gamedevel Capacity Max) */
		public const int EVENT_GAMEDEVEL_CAPACITY_MAX = 102;

		/** Event Category (Gamedevel Capacity Max Not Add) */
		public const int EVENT_GAMEDEVEL_CAPAMAX_NOTADD = 103;

		/** Event Category (Money Minus) */
		public const int EVENT_MONEY_MINUS = 104;

		/** Event Category (Destruct DevelGame) */
		public const int EVENT_DESTRUCT_DEVELGAME = 105;

		/** Event Category (UFO Item Change) */
		public const int EVENT_UFOITEM_CHANGE = 106;

		/** Event Category (GameSetup Change) */
		public const int EVENT_GAMESETUP_CHANGE = 107;

		/** Event Category (Init Change Prize) */
		public const int EVENT_INIT_WIN_CHANGEPRIZE = 108;

		/** Event Category (Init Tenant info prize0) */
		public const int EVENT_INIT_WIN_TENANTINFO_PRIZE0 = 109;

		/** Event Category (Init Set UFO) */
		public const int EVENT_INIT_SET_UFO = 110;

		/** Event Category (Init GameRoom AddMessage00) */
		public const int EVENT_INIT_GAMEROOM_ADDMSG00 = 111;

		/** Event Category (Init GameRoom AddMessage01) */
		public const int EVENT_INIT_GAMEROOM_ADDMSG01 = 112;

		/** Event Category (Init GameRoom AddMessage02) */
		public const int EVENT_INIT_GAMEROOM_ADDMSG02 = 113;

		/** Event Category (Init Build Window) */
		public const int EVENT_INIT_BUILD_WINDOW = 114;

		/** Event Category (Init Activity After) */
		public const int EVENT_INIT_ACTIVITY_AFTER = 115;

		/** Event Category (Init Develgame) */
		public const int EVENT_INIT_WIN_DEVELGAME = 116;

		/** Event Category (Vacation ItemGet) */
		public const int EVENT_VACATION_ITEMGET = 117;

		/** Event Category (Init Medal None Exchange 00) */
		public const int EVENT_INIT_MEDAL_NONE_EXCHANGE00 = 118;

		/** Event Category (Init Medal None Exchange 01) */
		public const int EVENT_INIT_MEDAL_NONE_EXCHANGE01 = 119;

		/** Event Category (GameRoom Non E 2Human) */
		public const int EVENT_GAMEROOM_NONE_2HUMAN = 120;

		/** Event Category (GameRoom Non E Game) */
		public const int EVENT_GAMEROOM_NONE_GAME = 121;

		/** Event Category (GameRoom NotSet Game) */
		public const int EVENT_GAMEROOM_NOTSET_GAME = 122;

		/** Event Category (Hsc RankMax) */
		public const int EVENT_HSC_RANKMAX = 123;

		/** Event Category (Bunch GameMachine Setup) */
		public const int EVENT_BUNCH_GMSETUP = 124;

		/** Event Category (Init Tm Battle) */
		public const int EVENT_INIT_TM_BATTLE = 125;

		/** Event Category (Init Tm Battle2) */
		public const int EVENT_INIT_TM_BATTLE2 = 126;

		/** Event Category (Init Aura) */
		public const int EVENT_INIT_AURA = 127;

		/** Event Category (Init Aura2) */
		public const int EVENT_INIT_AURA2 = 128;

		/** Event Category (Tm Not Entry) */
		public const int EVENT_TM_NOTENTRY = 129;

		/** Event Category (Not Dismissal Her ) */
		public const int EVENT_NOTDISMISSAL_HERO = 130;

		/** Event Category (Init Hsc False) */
		public const int EVENT_INIT_HSC_FALSE = 131;

		/** Event Category (Locate Start) */
		public const int EVENT_LOCATE_START = 132;

		/** Event Category (Init Locate Cancel) */
		public const int EVENT_INIT_LOCATE_CANCEL = 133;

		/** Event Category (Locate Build) */
		public const int EVENT_LOCATE_BUILD = 134;

		/** Event Category (Init NewGuest GameRoom) */
		public const int EVENT_INIT_NEWGUEST_GAMEROOM = 135;

		/** Event Category (Init Jointerm Guest) */
		public const int EVENT_INIT_JOINTERM = 136;

		/** Event Category (Jointerm Guest) */
		public const int EVENT_JOINTERM = 137;

		/** Event Category (Jointerm Not Exist Guest) */
		public const int EVENT_JOINTERM_NOTEXIST = 138;

		/** Event Category (Finish Devel) */
		public const int EVENT_FINISH_DEVEL = 139;

		/** Event Category (Finish Locationtest) */
		public const int EVENT_FINISH_LOCATIONTEST = 140;

		/** Event Category (Locationtest not Devel) */
		public const int EVENT_LOCATIONTEST_NOTDEVEL = 141;

		/** Event Category (Locationtest Finish Next) */
		public const int EVENT_LOCATIONTEST_FINISH_NEXT = 142;

		/** Event Category (DevelMachine Only 1) */
		public const int EVENT_DEVELMACHINE_ONLY1 = 143;

		/** Event Category (DevelMachine Max) */
		public const int EVENT_DEVELMACHINE_MAX = 144;

		/** Event Category (Guest Appear Crean) */
		public const int EVENT_GUESTAPPEAR_CREAN = 145;

		/** Event Category (ActivityLvUp GuestNone) */
		public const int EVENT_ACTIVITYLVUP_GUESTNONE = 146;

		/** Event Category (Shop HaveNum Max) */
		public const int EVENT_SHOP_HAVENUM_MAX = 147;

		/** Event Category (BuildSpace None) */
		public const int EVENT_BUILDSPACE_NONE = 148;

		/** Event Category (TM Holiday Comment 1) */
		public const int EVENT_TMHOLIDAY_COMMENT1 = 149;

		/** Event Category (TM Holiday Comment 2) */
		public const int EVENT_TMHOLIDAY_COMMENT2 = 150;

		/** Event Category (TM Holiday Comment 3) */
		public const int EVENT_TMHOLIDAY_COMMENT3 = 151;

		/** Event Category (TM Holiday Comment 4) */
		public const int EVENT_TMHOLIDAY_COMMENT4 = 152;

		/** Event Category (TM Holiday Comment 5) */
		public const int EVENT_TMHOLIDAY_COMMENT5 = 153;

		/** Event Category (TM Holiday Comment After) */
		public const int EVENT_TMHOLIDAY_COMMENT_AFTER = 154;

		/** Event Category (Service3 SameTime) */
		public const int EVENT_SERVICE3_SAMETIME = 155;

		/** Event Category (Locationtest Not Destruct) */
		public const int EVENT_LOCATIONTEST_NOTDESTRUCT = 156;

		/** Event Category (Init Rankup Explain09) */
		public const int EVENT_RANKUP_EXPLAIN09 = 157;

		/** Event Category (Init Rankup Explain10) */
		public const int EVENT_RANKUP_EXPLAIN10 = 158;

		/** Event Category (Init Rankup Explain11) */
		public const int EVENT_RANKUP_EXPLAIN11 = 159;

		/** Event Category (Init ExtendGet MoveTenant) */
		public const int EVENT_INIT_EXTEND_GET_MOVETENANT = 160;

		/** Event Category (Init RankUp Ok) */
		public const int EVENT_INIT_RANKUP_OK = 161;

		/** Event Category (Init Shoptop Rank 0) */
		public const int EVENT_INIT_SHOPTOP_RANK0 = 162;

		/** Event Category (Init Shoptop Rank 1) */
		public const int EVENT_INIT_SHOPTOP_RANK1 = 163;

		/** Event Category (Init Shoptop Rank 2) */
		public const int EVENT_INIT_SHOPTOP_RANK2 = 164;

		/** Event Category (Init Shoptop Rank 3) */
		public const int EVENT_INIT_SHOPTOP_RANK3 = 165;

		/** Event Category (Init Shoptop Rank 4) */
		public const int EVENT_INIT_SHOPTOP_RANK4 = 166;

		/** Event Category (Init Shoptop Rank 5) */
		public const int EVENT_INIT_SHOPTOP_RANK5 = 167;

		/** Event Category (Init Buy Uniform) */
		public const int EVENT_INIT_BUY_UNIFORM = 168;

		/** Event Category (Init RecycleWindow) */
		public const int EVENT_INIT_RECYCLE_WINDOW = 169;

		/** Event Category (RecycleWindow) */
		public const int EVENT_RECYCLE_WINDOW = 170;

		/** Event Category (Locationtest Not Move) */
		public const int EVENT_LOCATIONTEST_NOTMOVE = 171;

		/** Event Category (DevelGameMachine) */
		public const int EVENT_INIT_WIN_DEVELGAMEMACHINE = 172;

		/** Event Category (News Open) */
		public const int EVENT_NEWS_OPEN = 200;

		/** Event Category (News Initial Term Win) */
		public const int EVENT_NEWS_INITTM_WIN = 201;

		/** Event Category (News Initial Term Lose) */
		public const int EVENT_NEWS_INITTM_LOSE = 202;

		/** Event Category (News Store POpular Up) */
		public const int EVENT_NEWS_STORE_POPULAR_UP = 203;

		/** Event Category (News New Guest) */
		public const int EVENT_NEWS_NEW_GUEST = 204;

		/** Event Category (News GetGame 10) */
		public const int EVENT_NEWS_GETGAME10 = 205;

		/** Event Category (News GetGame 25) */
		public const int EVENT_NEWS_GETGAME25 = 206;

		/** Event Category (News GetGame ALL) */
		public const int EVENT_NEWS_GETGAMEALL = 207;

		/** Event Category (News POpular 1000) */
		public const int EVENT_NEWS_POPULAR1000 = 208;

		/** Event Category (News POpular 3000)*/
		public const int EVENT_NEWS_POPULAR3000 = 209;

		/** Event Category (News POpular 5000)*/
		public const int EVENT_NEWS_POPULAR5000 = 210;

		/** Event Category (News POpular 10000)*/
		public const int EVENT_NEWS_POPULAR10000 = 211;

		/** Event Category (News Build UFO 3)*/
		public const int EVENT_NEWS_BUILD_UFO3 = 212;

		/** Event Category (News Build Oshibori)*/
		public const int EVENT_NEWS_BUILD_OSHIBORI = 213;

		/** Event Category (News Guest Abufara)*/
		public const int EVENT_NEWS_GUEST_ABUFARA = 214;

		/** Event Category (News Build Takoyaki)*/
		public const int EVENT_NEWS_BUILD_TAKOYAKI = 215;

		/** Event Category (News Init Develgame)*/
		public const int EVENT_NEWS_INIT_DEVELGAME = 216;

		/** Event Category (News Init GameRoom)*/
		public const int EVENT_NEWS_INIT_GAMEROOM = 217;

		/** Event Category (News Build Medal)*/
		public const int EVENT_NEWS_BUILD_MEDAL = 218;

		/** Event Category (News Initial Hisocre)*/
		public const int EVENT_NEWS_INIT_HSC = 219;

		#endregion
		#region Map (Talk)

		/** Talk Kind (CHARA) */
		public const int CTASK_CHARA = 0;

		/** Talk Kind (REPEATER) */
		public const int CTASK_REPEATER = 1;

		/** Talk Kind (WAIT) */
		public const int CTASK_WAIT = 2;

		/** Talk Kind (END) */
		public const int CTASK_END = 3;

		/** ChraraNo Table (Minako) */
		public const int CHARA_MINAKO = 0;

		/** ChraraNo Table (Reporter) */
		public const int CHARA_REPORTER = 1;

		/** ChraraNo Table (Waitress) */
		public const int CHARA_WAITRESS = 2;

		/// <summary>
		/// The fixed character numbers 0 to 3 end here. CHARA_CUSTOMER_START is 4, so a fifth fixed
		/// character would need CHARA_CUSTOMER_START raised and every guest number moved with it.
		/// </summary>
		public const int CHARA_ARCHITECT = 3;

		/** ChraraNo Table Guest start */
		public const int CHARA_CUSTOMER_START = 4;

		#endregion
		#region Map (Route Search)

		/** Route Node-Cost */
		public const int NODE_COST = 0;

		/** Route Node-HCost */
		public const int NODE_HCOST = 1;

		/** Route Node-X */
		public const int NODE_X = 2;

		/** Route Node-Y */
		public const int NODE_Y = 3;

		/** Route Node-FromX */
		public const int NODE_FROM_X = 4;

		/** Route Node-FromY */
		public const int NODE_FROM_Y = 5;

		/** Route Node-Fix */
		public const int NODE_FIX = 6;

		/** Route Node-Queue */
		public const int NODE_QUEUE = 7;

		/** Route Node-END */
		public const int NODE_END = 8;

		#endregion
		#endregion

		#region Game

		/** Ending Year */
		public const int ENDING_YEAR = 16;

		/** Stay Week */
		public const int STAY_WEEK = 2;
		#endregion

		#region Act

		/** Data NONE */
		public const int DATA_NONE = -1;

		/** Data Out Value */
		public const int DATA_OUTVALUE = 9999;

		/** EV MAX */
		public const int EVA_MAX = 1000;

		/** GameEV MAX */
		public const int GAMEEVA_MAX = 100;

		#endregion

		#region GObj
		/** GObj Type (Player) */
		public const int GOBJTYPE_PLAYER = 0;

		/** GObj Type (Player UserMode) */
		public const int GOBJTYPE_PLAYER_USERMODE = 1;

		/** GObj Type (Mapchip) */
		public const int GOBJTYPE_MAPCHIP = 2;

		/** GObj Type (Mapchip) */
		public const int GOBJTYPE_MAPCHIP2 = 3;

		/** GObj Type (Mapchip Image) */
		public const int GOBJTYPE_MAPCHIP_IMG = 4;

		/** GObj Type (MapObject) */
		public const int GOBJTYPE_MAPOBJECT = 5;

		/** GObj Type (Mapchip_rival) */
		public const int GOBJTYPE_MAPCHIP_RIVAL = 6;

		/** GObj Type (Common Seb) */
		public const int GOBJTYPE_COM_SEB = 7;

		/** GObj Type (Common Image) */
		public const int GOBJTYPE_COM_IMG = 8;

		/** GObj Type (AutoDoor) */
		public const int GOBJTYPE_AUTODOOR = 9;

		/** GObj Type (WallWindow) */
		public const int GOBJTYPE_WALLWINDOW = 10;

		/** GObj Type (Effect Seb) */
		public const int GOBJTYPE_EFFECT_SEB = 11;

		/** GObj Type (Fukidashi) */
		public const int GOBJTYPE_FUKIDASHI = 12;

		/** GObj Type (ComSeb Alpha) */
		public const int GOBJTYPE_COM_SEB_ALPHA = 13;

		/** GObj Type (Shadow) */
		public const int GOBJTYPE_SHADOW = 14;

		/** GobjTypeBits (ALL) */
		public const uint GOBJTYPEBITS_ALL = 0xFFFFFFFF;

		/** Gobj Column (Type) */
		public const int GOBJP_TYPE = 0;

		/** Gobj Column (ID) */
		public const int GOBJP_ID = 1;

		/** Gobj Column (Depth) */
		public const int GOBJP_DEPTH = 2;

		/** Gobj Column (Img) */
		public const int GOBJP_IMG = 3;

		/** Gobj Column (Seb) */
		public const int GOBJP_SEB = 4;

		/** Gobj Column (Frame) */
		public const int GOBJP_FRAME = 5;

		/** Gobj Column (X) */
		public const int GOBJP_X = 6;

		/** Gobj Column (Y) */
		public const int GOBJP_Y = 7;

		/** Gobj Column (Flag) */
		public const int GOBJP_FLAG = 8;

		/** Gobj Column (Layer) */
		public const int GOBJP_LAYER = 9;

		/** Gobj Column (Alpha) */
		public const int GOBJP_ALPHA = 10;

		/** Gobj Column (END) */
		public const int GOBJP_END = 11;
		#endregion

		#region Z
		/** Z Scale */
		public const int ZSCALE = 100;

		/** Z-SET-CATEGORY (NORMAL) */
		public const int ZLIST_NORMAL = 0;

		/** Z-SET-CATEGORY (OFFSCREEN1) */
		public const int ZLIST_OFFSCREEN1 = 1;

		/** Z-SET-CATEGORY (OFFSCREEN2) */
		public const int ZLIST_OFFSCREEN2 = 2;

		/** Z-SET-CATEGORY (TMP) */
		public const int ZLIST_TMP = 3;

		/** Z-SET-CATEGORY (END) */
		public const int ZLIST_END = 4;
		#endregion

		#region Depth
		/** GOBJ Depth (Ground) */
		public const int DEPTH_GROUND = 0;

		/** GOBJ Depth (Normal) */
		public const int DEPTH_NORMAL = 100;
		#endregion

		#region NeedCC
		/** Need Conner 0-15 (Normal) */
		public const int CONNER_NORMAL = 0;

		/** Need Conner 0-15 (Talk Normal) **/
		public const int CONNER_TALK = 1;
		#endregion

		#region EFFECT

		/** EffectType(NO) */
		public const int EFTYPE_NO = 0;

		/** EffectType (VSTOP) */
		public const int EFTYPE_VSTOP = 1;

		/** EffectType (VSTOYOKO) */
		public const int EFTYPE_VSTOP_YOKO = 2;

		/** EffectType (PARABOLA) */
		public const int EFTYPE_PARABOLA = 3;

		/** EffectType (VELOCITY) */
		public const int EFTYPE_VELOCITY = 4;

		/** EffectType (ANIME) */
		public const int EFTYPE_ANIME = 5;

		/** EffectType (H FUKIDASHI) */
		public const int EFTYPE_H_FUKIDASHI = 6;

		/** EffectType (HEART) */
		public const int EFTYPE_HEART = 7;

		/** EffectType (HEART2) */
		public const int EFTYPE_HEART2 = 8;

		/** EffectType (Coin Arround) */
		public const int EFTYPE_COIN_AROUND = 9;

		/** EffectType (MovePos) */
		public const int EFTYPE_MOVEPOS = 10;

		/** EffectType (MovePos Parabolla) */
		public const int EFTYPE_MOVEPOS_PARABOLLA = 11;

		/// <summary>
		/// Value 6. EFTYPE_HEART is 7 and EFID_HEART is 14, so these heart constants are three
		/// separate number spaces.
		/// </summary>
		public const int EFDISX_HEART = 6;

		/// <summary>
		/// Shifting right by 5 divides by 32 and drops the remainder: 340 / 32 is 10.625, so the
		/// constant is 10. The shift is worked out at compile time like any other const expression.
		/// </summary>
		public const int EFDISY_HEART = 340 >> 5;

		/// <summary>
		/// The EFID numbers run from 0 to 43 without gaps, and EFID_MAX, 44, sits one past the
		/// last. A new effect id added at the end needs EFID_MAX raised by one.
		/// </summary>
		public const int EFID_GETMONEY = 0;

		/// <summary>
		/// GETMONEY00 to GETMONEY06 take 1 to 7, so each value is its suffix plus one.
		/// </summary>
		public const int EFID_GETMONEY00 = 1;

		/// <summary>
		/// Value 2, suffix 01.
		/// </summary>
		public const int EFID_GETMONEY01 = 2;

		/// <summary>
		/// Value 3, suffix 02.
		/// </summary>
		public const int EFID_GETMONEY02 = 3;

		/// <summary>
		/// Value 4, suffix 03.
		/// </summary>
		public const int EFID_GETMONEY03 = 4;

		/// <summary>
		/// Value 5, suffix 04.
		/// </summary>
		public const int EFID_GETMONEY04 = 5;

		/// <summary>
		/// Value 6, suffix 05.
		/// </summary>
		public const int EFID_GETMONEY05 = 6;

		/// <summary>
		/// Value 7, suffix 06. This is the last of the money ids.
		/// </summary>
		public const int EFID_GETMONEY06 = 7;

		/// <summary>
		/// The NEW medal id, 8, comes before the plain medal id, 9.
		/// </summary>
		public const int EFID_GETMEDAL_NEW = 8;

		/// <summary>
		/// Value 9.
		/// </summary>
		public const int EFID_GETMEDAL = 9;

		/// <summary>
		/// Value 10.
		/// </summary>
		public const int EFID_SMOKE00 = 10;

		/// <summary>
		/// The H_FUKIDASHI ids are 11 to 13. The effect type with the same name,
		/// EFTYPE_H_FUKIDASHI, is 6, because ids and types are separate sets.
		/// </summary>
		public const int EFID_H_FUKIDASHI = 11;

		/// <summary>
		/// Value 12.
		/// </summary>
		public const int EFID_H_FUKIDASHI2 = 12;

		/// <summary>
		/// Value 13.
		/// </summary>
		public const int EFID_H_FUKIDASHI_GENRE = 13;

		/// <summary>
		/// Id 14. EFTYPE_HEART is 7, and the shared name does not mean a shared value.
		/// </summary>
		public const int EFID_HEART = 14;

		/// <summary>
		/// Value 15.
		/// </summary>
		public const int EFID_HEART_MINI = 15;

		/// <summary>
		/// The coin ids are 16 and 17. The effect type named COIN_AROUND is 9.
		/// </summary>
		public const int EFID_COIN = 16;

		/// <summary>
		/// Value 17.
		/// </summary>
		public const int EFID_COIN_AROUND = 17;

		/// <summary>
		/// Value 18.
		/// </summary>
		public const int EFID_LVUP = 18;

		/// <summary>
		/// The four GET ids take 19 to 22.
		/// </summary>
		public const int EFID_GET_TECH = 19;

		/// <summary>
		/// Value 20.
		/// </summary>
		public const int EFID_GET_GENRE = 20;

		/// <summary>
		/// Value 21.
		/// </summary>
		public const int EFID_GET_ICON = 21;

		/// <summary>
		/// Value 22.
		/// </summary>
		public const int EFID_GET_EXP = 22;

		/// <summary>
		/// The four GETVALUE ids take 23 to 26.
		/// </summary>
		public const int EFID_GETVALUE_ICON = 23;

		/// <summary>
		/// Value 24.
		/// </summary>
		public const int EFID_GETVALUE_ICON_HUMAN = 24;

		/// <summary>
		/// Value 25.
		/// </summary>
		public const int EFID_GETVALUE_ICON_DEVEL = 25;

		/// <summary>
		/// Value 26.
		/// </summary>
		public const int EFID_GETVALUE_EXP = 26;

		/// <summary>
		/// The five SUBW ids take 27 to 31.
		/// </summary>
		public const int EFID_SUBW_ICONMOVE = 27;

		/// <summary>
		/// Value 28.
		/// </summary>
		public const int EFID_SUBW_PARABOLLA_MOVE = 28;

		/// <summary>
		/// Value 29.
		/// </summary>
		public const int EFID_SUBW_DEVELSAT = 29;

		/// <summary>
		/// Value 30.
		/// </summary>
		public const int EFID_SUBW_GETSCORE = 30;

		/// <summary>
		/// Value 31.
		/// </summary>
		public const int EFID_SUBW_GETSCORE_YOKO = 31;

		/// <summary>
		/// Value 32.
		/// </summary>
		public const int EFID_GET_STOREPOPULAR = 32;

		/// <summary>
		/// The RECOVER ids do not follow their suffixes: 02 is 33, 00 is 34 and 01 is 35. Adding a
		/// base to the suffix gives the wrong id.
		/// </summary>
		public const int EFID_RECOVER02 = 33;
		
		/// <summary>
		/// Value 34, suffix 00.
		/// </summary>
		public const int EFID_RECOVER00 = 34;
		
		/// <summary>
		/// Value 35, suffix 01.
		/// </summary>
		public const int EFID_RECOVER01 = 35;

		/// <summary>
		/// Value 36.
		/// </summary>
		public const int EFID_KIRAN = 36;

		/// <summary>
		/// Value 37.
		/// </summary>
		public const int EFID_KIRAN_9 = 37;

		/// <summary>
		/// Value 38.
		/// </summary>
		public const int EFID_KIRAKIRA = 38;

		/// <summary>
		/// The TM ids here are 39 and 40. TM_DAMAGE comes later, at 43.
		/// </summary>
		public const int EFID_TM_HIT = 39;

		/// <summary>
		/// Value 40.
		/// </summary>
		public const int EFID_TM_JUMPSMOKE = 40;

		/// <summary>
		/// This is 41, a separate id from EFID_HEART at 14.
		/// </summary>
		public const int EFID_GET_HEART = 41;

		/// <summary>
		/// Value 42.
		/// </summary>
		public const int EFID_DISP_FIREBAR = 42;

		/// <summary>
		/// This is 43, the last real effect id.
		/// </summary>
		public const int EFID_TM_DAMAGE = 43;

		/// <summary>
		/// At 44, one past EFID_TM_DAMAGE, this works as the number of effect ids. ED_END, at 3,
		/// plays the same part for the effect data columns.
		/// </summary>
		public const int EFID_MAX = 44;

		/** Effect Data Column (Type) */
		public const int ED_TYPE = 0;

		/** Effect Data Column (Distance) */
		public const int ED_DIS = 1;

		/** Effect Data Column (Time) */
		public const int ED_TIME = 2;

		/** Effect Data Column (END) */
		public const int ED_END = 3;

		/// <summary>
		/// Value 100.
		/// </summary>
		public const int OFF_M_SY = 100;

		/** 読み込みたい座標 */
		public static float[] EFPY_HEART = new float[] {
			-0.5730926f
			, 0.8192276f
			, -0.4757659f
			, 0.9794369f
			, 0.3810391f
			, 0.9243085f
			, 0.7682769f
			, 0.6391621f
			, 0.9816136f
			, 0.1907521f
			, -0.8237136f
			, -0.5670091f
			, -0.0549725f
			, -0.9984880f
			, 0.8641401f
			, -0.5032851f
			, 0.0276158f
			, -0.9996186f
			, 0.5530427f
			, 0.8332577f
			, 0.0605183f
			, -0.9981679f
			, 0.7226179f
			, -0.69118435f
			, 0.7039472f
			, -0.7102406f
			, 0.0942055f
			, -0.99555445f
			, 0.8144149f
			, 0.5802790f
			, 0.7730060f
			, -0.63441163f
			, 0.9098828f
			, -0.41504553f
			, -0.3670901f
			, 0.9303136f
			, 0.9759624f
			, 0.21789776f
			, 0.1011961f
			, 0.99486726f
			, -0.9300836f
			, 0.36712295f
			, -0.0819899f
			, 0.99663964f
			, 0.963667f
			, -0.26699013f
			, -0.7341979f
			, 0.67886424f
			, 0.3890985f
			, 0.9210437f
			, -0.2054617f
			, -0.97868925f
			, 0.4151001f
			, 0.9097922f
			, -0.9102710f
			, 0.41419655f
			, 0.9500898f
			, 0.31240928f
			, -0.5432655f
			, 0.83950096f
			, -0.1512775f
			, 0.98849833f
			, -0.3284886f
			, 0.9443414f
			, -0.9777492f
			, 0.20972383f
			, 0.5067142f
			, 0.8621649f
			, -0.0913966f
			, 0.9958155f
			, -0.97681177f
			, -0.21400553f
			, -0.74233097f
			, -0.66801536f
			, 0.1410194f
			, 0.98999965f
			, -0.8091139f
			, 0.58768964f
			, -0.3710524f
			, 0.9284765f
			, 0.9959748f
			, 0.08963611f
		};
		#endregion

		#region Ranking
		/// <summary>
		/// As a const string, this literal is copied into every compiled caller. It holds non-ASCII
		/// characters, so the source file must keep an encoding the compiler reads correctly, such
		/// as UTF-8.
		/// </summary>
		public const string newsName = "令人高兴的信息";
		#endregion

		#region Send

		/** Send State (WAIT) */
		private const int SENDSTATE_WAIT = 0;

		/** Send State (CONNECTING) */
		private const int SENDSTATE_CONNECTING = 1;

		#endregion

		/** Fukidashi (MANSITSU) */
		public const int FUKIDASHI_MANSITSU = 0;

		/** Fukidashi (YOUKOSO) */
		public const int FUKIDASHI_YOUKOSO = 1;

		/** Fukidashi (YOROSIKU) */
		public const int FUKIDASHI_YOROSIKU = 2;

		/** Fukidashi (KIGAE) */
		public const int FUKIDASHI_KIGAE = 3;

		/** Fukidashi (KAEROU) */
		public const int FUKIDASHI_KAEROU = 4;

		/** Fukidashi (KANRYOU) */
		public const int FUKIDASHI_KANRYOU = 5;

		/** Fukidashi (ONAKASUITA) */
		public const int FUKIDASHI_ONAKASUITA = 6;

		/** Fukidashi (NODOKAWAITA) */
		public const int FUKIDASHI_NODOKAWAITA = 7;

		/** Fukidashi (MORECHAU) */
		public const int FUKIDASHI_MORECHAU = 8;

		/** Fukidashi (TAIKUTSU) */
		public const int FUKIDASHI_TAIKUTSU = 9;

		/** Fukidashi (UMAI) */
		public const int FUKIDASHI_UMAI = 10;

		/** Fukidashi (FUTSUU) */
		public const int FUKIDASHI_FUTSUU = 11;

		/** Fukidashi (MAZUI) */
		public const int FUKIDASHI_MAZUI = 12;

		/** Fukidashi (TANOSII) */
		public const int FUKIDASHI_TANOSII = 13;

		/** Fukidashi (TSUMARANAI) */
		public const int FUKIDASHI_TSUMARANAI = 14;

		/** Fukidashi (EVA) */
		public const int FUKIDASHI_EVALIATION = 15;

		/** Fukidashi (MOOD_UP) */
		public const int FUKIDASHI_MOOD_UP = 16;

		/** Fukidashi (MOOD_DOWN) */
		public const int FUKIDASHI_MOOD_DOWN = 17;

		/** Fukidashi (IIYUDA) */
		public const int FUKIDASHI_IIYUDA = 18;

		/** Fukidashi (FOO) */
		public const int FUKIDASHI_FOO = 19;

		/** Fukidashi (MOGUMOGU) */
		public const int FUKIDASHI_MOGUMOGU = 20;

		/** Fukidashi (ATSUI) */
		public const int FUKIDASHI_ATSUI = 21;

		/** Fukidashi (SAMUI) */
		public const int FUKIDASHI_SAMUI = 22;

		/** Fukidashi (ATSUI2) */
		public const int FUKIDASHI_ATSUI2 = 23;

		/** Fukidashi (SAMUI2) */
		public const int FUKIDASHI_SAMUI2 = 24;

		/** Fukidashi (GOKURAKUDA) */
		public const int FUKIDASHI_GOKURAKUDA = 25;

		/** Fukidashi (TSURUTSURU) */
		public const int FUKIDASHI_TSURUTSURU = 26;

		/** Fukidashi (TSUKARE_TORERU) */
		public const int FUKIDASHI_TSUKARE_TORERU = 27;

		/** Fukidashi (IYASARERU) */
		public const int FUKIDASHI_IYASARERU = 28;

		/** Fukidashi (GENKINI_NATTA) */
		public const int FUKIDASHI_GENKINI_NATTA = 29;

		/** Fukidashi (SHOPTOP 1) */
		public const int FUKIDASHI_MANZOKU1 = 30;

		/** Fukidashi (SHOPTOP 2) */
		public const int FUKIDASHI_MANZOKU2 = 31;

		/** Fukidashi (SHOPTOP 3) */
		public const int FUKIDASHI_MANZOKU3 = 32;

		/** Fukidashi (SHOPTOP 4) */
		public const int FUKIDASHI_MANZOKU4 = 33;

		/** Fukidashi (SHOPTOP 5) */
		public const int FUKIDASHI_MANZOKU5 = 34;

		/** Fukidashi (SHOPTOP 6) */
		public const int FUKIDASHI_MANZOKU6 = 35;

		/** Fukidashi (IIHUNNIKI) */
		public const int FUKIDASHI_IIHUNNIKI = 36;

		/** Fukidashi (OHURO_NAI) */
		public const int FUKIDASHI_OHURO_NAI = 37;

		/** Fukidashi (SUTEKI) */
		public const int FUKIDASHI_SUTEKI = 38;

		/** Fukidashi (MATA_KOYOU) */
		public const int FUKIDASHI_MATA_KOYOU = 39;

		/** Fukidashi (HAJIMEMASITE) */
		public const int FUKIDASHI_HAJIMEMASITE = 40;

		/** Fukidashi (AAA) */
		public const int FUKIDASHI_AAA = 41;

		/** Fukidashi (UWA) */
		public const int FUKIDASHI_UWA = 42;

		/** Fukidashi (KYAA) */
		public const int FUKIDASHI_KYAA = 43;

        /** Fukidashi (SINJIRARENAI) */
        public const int FUKIDASHI_SINJIRARENAI = 44;

		/** Fukidashi (END) */
		public const int FUKIDASHI_END = 45;

		#region Window
		/// <summary>
		/// STEP_X is twice STEP_Y: 30 against 15. SIZE_W, at 60, is twice STEP_X.
		/// </summary>
		public const int STEP_X = 30;

		/// <summary>
		/// Value 15. SIZE_H, at 29, is one less than twice this.
		/// </summary>
		public const int STEP_Y = 15;

		/** SIZE W */
		public const int SIZE_W = 60;

		/** SIZE H */
		public const int SIZE_H = 29;

		/** POPUP 基本時間 */
		public const int POPUP_BASETIME = 80;

		/** POPUP LvUp */
		public const int PUP_LVUP_ARY_DATA = 0;

		/** POPUP LvUp */
		public const int PUP_LVUP_ARY_MAX = 1;

		/** MSG1 Offset */
		private const int POPMEG_H1 = 18;

		/** MSG2 Offset */
		private const int POPMEG_H2 = 20;

		/** Msg Left X */
		public const int MSG_LEFT = 30;

		/** Msg Right X */
		public const int MSG_RIGHT = 228;

		/** Param Margin1 */
		public const int PARAM_MA1 = 10;

		/** Param Margin2 */
		public const int PARAM_MA2 = 7;
		#endregion

		#region Build
		/// <summary>
		/// The BUILD_LB_FUKIDASI_TYPE values run from 0 to 4. They are spelled FUKIDASI and form
		/// their own set, apart from the FUKIDASHI_ bubble ids.
		/// </summary>
		public const int BUILD_LB_FUKIDASI_TYPE_STR = 0;

		/// <summary>
		/// Value 1.
		/// </summary>
		public const int BUILD_LB_FUKIDASI_TYPE_HEART = 1;

		/// <summary>
		/// Value 2.
		/// </summary>
		public const int BUILD_LB_FUKIDASI_TYPE_GENERATION = 2;

		/// <summary>
		/// Value 3.
		/// </summary>
		public const int BUILD_LB_FUKIDASI_TYPE_MEDAL_EXCHANGE = 3;

		/// <summary>
		/// Value 4, the last of the build bubble types.
		/// </summary>
		public const int BUILD_LB_FUKIDASI_TYPE_MONEY = 4;

		#endregion

		#region Fields
		/// <summary>
		/// The three form references have no initializer, so they stay null until something assigns
		/// them. Their names pair with FORMID_BOOT, FORMID_TITLE and FORMID_GAME, which are 0, 1
		/// and 9.
		/// </summary>
		public BootForm frmBoot_;
		/// <summary>
		/// Null until assigned, like the other form references.
		/// </summary>
		public TitleForm frmTitle_;
		/// <summary>
		/// Null until assigned. Its name pairs with FORMID_GAME, 9.
		/// </summary>
		public GameForm frmGame_;

		/** Resource (Common Seb) */
		public ResourceManager resCom_ = null;

		/** Resource (MapChip) */
		public ResourceManager resMapChip_ = null;

		/** Resource (Event) */
		public ResourceManager resEvent_ = null;

		/** Resource (Effect) */
		public ResourceManager resEffect_ = null;

		/** Resource (Human) */
		public ResourceManager resHuman_ = null;

		/** Resource (HumanWoman) */
		public ResourceManager resHumanWoman_ = null;

		/** Resource (Clerk) */
		public ResourceManager resClerk_ = null;

		/** Resource (Test) */
		public ResourceManager resKairo_ = null;

		/** Resource (Tm) */
		public ResourceManager resTM_ = null;

		/** Resource (GameAnime) */
		public ResourceManager resGameAnime_ = null;

		/// <summary>
		/// This starts at -1, the same value as DATA_NONE. -1 is never a valid C# array index, so
		/// code that uses it as an index has to check for it first.
		/// </summary>
		public int shopSeIndex = -1;

		/** Resource (Sound) */
		public ResourceManager resSound_ = null;

		/** SysSave */
		public Property sysSave_ = null;

		/** Save */
		public Property save_ = null;

		/** PopupScript Buffer */
		public java.util.Vector popupScriptBuffer_ = null;

		/** Guest Talk */
		public static string[] talks_;
		#endregion

		#region WindowMessage
		/// <summary>
		/// An instance int with no initializer, so it starts at 0. Its upper-case name looks like a
		/// constant, but it is a mutable private field.
		/// </summary>
		private int NOWSTORE_INDEX;
		#endregion

		#region News
		/** News (type) */
		public int[] newsTypes_ = null;

		/** News (Title) */
		public string[] newsTitles_ = null;

		/** News (Text) */
		public string[] newsTexts_ = null;
		#endregion

		#region Chip
		/** Resource (MapChip) */
		public ResourceManager resChip_ = null;

		/** Resource (MapChip) */
		public ResourceManager resChipSeason_ = null;

		/** Loaded Resource MapChip */
		public int loadedChipResourceSeason_ = -1;
		#endregion

		#region Manual
		/** 取扱説明書 */
		public string[] manualTexts_ = null;
		#endregion

		#region OffLine
		/** Off Screen  */
		public Image imgOffScreen_ = null;

		/** Off Screen Gra */
		public Graphics graOffScreen_ = null;

		/** Off Season-Window */
		public int offSeason_;

		/** Off Year-Window */
		public int offYear_;

		/** Off Month-Window */
		public int offMonth_;

		/** Off Week-Window */
		public int offWeek_;

		/** Off Hour-Window */
		public int offHour_;

		/** Off Minute-Window */
		public int offSec_;

		/** Off Money-Window */
		public long offMoney_;

		/** Weather Alpha */
		public int offWeatherAlpha_;

		/** Score-Window */
		public int offScore1_;

		/** Off Score-Window */
		public int offScore2_;
		#endregion

		#region EVENT
		/** Event Number Buffer Data */
		public int[] eventNum_;

		/** Delay Event Buffer Data */
		public java.util.Vector delayEvents_;

		/** Event Mesasges */
		public string[] eventMsgs_;
		#endregion

		#region SaveData

		/** CurrentSaveSlotNo (Form) */
		public static int currentSaveSlot_ = -1;
		#endregion

		#region KeyInputsans

		/// <summary>
		/// No initializer, so the array is null until assigned.
		/// </summary>
		public string[] characterSource_;

		/// <summary>
		/// Null until assigned.
		/// </summary>
		public string platform_;

		/// <summary>
		/// Starts as false, the default for bool.
		/// </summary>
		public bool alphaRectPossible_;
		#endregion

		#region Player
		/** Camera Object */
		public Camera camera = null;
		#endregion

		#region Map
		/**  MAP */
		public Map map_ = null;

		/** MapChip */
		public Mapchip[][] mapchip_ = null;

		/** MapChip Rival */
		public int[][] mapchipRival_ = null;

		/** Human  Main Character */
		public java.util.Vector humans_ = null;

		/** HumanGroup  Main Character */
		public java.util.Vector groups_ = null;
		#endregion

		#region Data
		/** BaseGameData Data base of base game  */
		public data.BaseGameData[] baseGameData_ = null;

		/** TM Level Data */
		public data.TMData[] tmData_ = null;

		/** TM Bonus Data */
		public data.TMBonusData[] tmBonusData_ = null;

		/** MapChip Data */
		public data.MapchipData[] mapchipData_ = null;

		/** RankUp Term Data */
		public data.RankUpTerm[] rankUpTerm_ = null;

		/** Guest Data (Guest) */
		public data.GuestData[] guestData_;

		/** Guest Data (Activity) */
		public data.ActivityData[] activityData_;

		/** Generation Data */
		public data.GenerationData[] generationData_;

		/** Rank Up */
		public data.HscData[] hscData_;

		/** Actual Data */
		public data.ActData[] actData_;

		/** Attack Data */
		public data.AttackData[] attackData_;

		/** ActChara */
		public data.ActChara[] actChara_;

		/** Item Data */
		public data.ItemData[] itemData_;

		/** SpCorner Data */
		public data.SpCornerData[] spCornerData_;

		#endregion
		#region DebugValues
		/// <summary>
		/// Both public counters start at 0 and are plain instance ints that any holder of AppData
		/// can change.
		/// </summary>
		public int saveLine_ = 0;
		/// <summary>
		/// Starts at 0, like saveLine_.
		/// </summary>
		public int errorLine = 0;
		#endregion
		#region Effect

		/** Velocity Move */
		public int[] effectV0_;

		/** Gravity Move */
		public int[] effectA_;
		#endregion
		#region Send
		/// <summary>
		/// No initializer, so it starts at 0. That equals SENDSTATE_WAIT, so a new AppData begins
		/// in the wait state without setting it.
		/// </summary>
		private int sendState_;
		#endregion
		#region OutLine

		/// <summary>
		/// The two private Image fields and the two Graphics fields start null, paired by their 1
		/// and 2 suffixes.
		/// </summary>
		private Image imgOutline1_;

		/// <summary>
		/// Null until assigned. Its suffix pairs it with imgOutline1_.
		/// </summary>
		private Graphics graOutline1_;

		/// <summary>
		/// Null until assigned.
		/// </summary>
		private Image imgOutline2_;

		/// <summary>
		/// Null until assigned. Its suffix pairs it with imgOutline2_.
		/// </summary>
		private Graphics graOutline2_;

		/// <summary>
		/// Public ints with no initializer, so both start at 0.
		/// </summary>
		public int settleX_;

		/// <summary>
		/// Starts at 0, like settleX_.
		/// </summary>
		public int settleY_;
		#endregion
	}
}
