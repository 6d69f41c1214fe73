using System.Text;

namespace Manipulation
{
	internal sealed partial class EmbeddedStrings
	{
		/// <summary>
		/// Every method in this part of the class works the same way. It casts the shared encoding
		/// field and the shared byte array, then decodes one fixed slice given as a start offset
		/// and a byte count. These offset and count pairs are the only record here of where each
		/// text lives, so any change to the block's contents means rechecking every pair below. The
		/// result is typed as object, so callers must cast it to string. A null array makes
		/// GetString throw ArgumentNullException. A slice whose start plus count runs past the end
		/// of the array throws ArgumentOutOfRangeException. Both failures surface only when that
		/// one method is called, not when the class loads. Each call decodes again and yields a new
		/// string instance.
		/// </summary>
		internal static object ReadTextSegment001()
		{
			// This slice covers 53696 to 53703. Those are the last 8 of the 14 bytes that segment
			// 002 reads from 53690, so the two texts share bytes, and rewriting either one changes
			// the other.
			return ((Encoding)encoding).GetString((byte[])encodedData, 53696, 8);
		}

		internal static object ReadTextSegment002()
		{
			// Every start offset and every count in this part is even, from 2 up to 62 bytes. This
			// keeps all slices on two-byte boundaries. Under a two-byte encoding, an odd start or
			// count would split a character.
			return ((Encoding)encoding).GetString((byte[])encodedData, 53690, 14);
		}

		internal static object ReadTextSegment003()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 53378, 16);
		}

		internal static object ReadTextSegment004()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 52750, 16);
		}

		internal static object ReadTextSegment005()
		{
			// This slice ends at 83884 + 32 = 83916, exactly where segment 115 begins. The two
			// abut, so lengthening this one would read into segment 115's bytes.
			return ((Encoding)encoding).GetString((byte[])encodedData, 83884, 32);
		}

		internal static object ReadTextSegment006()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 82786, 62);
		}

		internal static object ReadTextSegment007()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 81076, 32);
		}

		internal static object ReadTextSegment008()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 79636, 44);
		}

		internal static object ReadTextSegment009()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 78260, 32);
		}

		internal static object ReadTextSegment010()
		{
			// The offsets do not follow method order. This one starts at 530, while its neighbours
			// sit near 78000 and 75000. A method's number tells nothing about where its bytes lie.
			return ((Encoding)encoding).GetString((byte[])encodedData, 530, 54);
		}

		internal static object ReadTextSegment011()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 75688, 32);
		}

		internal static object ReadTextSegment012()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 74720, 46);
		}

		internal static object ReadTextSegment013()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 73704, 32);
		}

		internal static object ReadTextSegment014()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 72236, 56);
		}

		internal static object ReadTextSegment015()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 70742, 34);
		}

		internal static object ReadTextSegment016()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 69634, 36);
		}

		internal static object ReadTextSegment017()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 68444, 34);
		}

		internal static object ReadTextSegment018()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 67446, 36);
		}

		internal static object ReadTextSegment019()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 66542, 34);
		}

		internal static object ReadTextSegment020()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 65264, 36);
		}

		internal static object ReadTextSegment021()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 64366, 34);
		}

		internal static object ReadTextSegment022()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 63536, 36);
		}

		internal static object ReadTextSegment023()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 62476, 38);
		}

		internal static object ReadTextSegment024()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 61512, 38);
		}

		internal static object ReadTextSegment025()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 60636, 38);
		}

		internal static object ReadTextSegment026()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 59524, 38);
		}

		internal static object ReadTextSegment027()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 58630, 38);
		}

		internal static object ReadTextSegment028()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 57744, 38);
		}

		internal static object ReadTextSegment029()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 96054, 38);
		}

		internal static object ReadTextSegment030()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 55310, 38);
		}

		internal static object ReadTextSegment031()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 54370, 32);
		}

		internal static object ReadTextSegment032()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 18558, 48);
		}

		internal static object ReadTextSegment033()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 52620, 32);
		}

		internal static object ReadTextSegment034()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 51656, 48);
		}

		internal static object ReadTextSegment035()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 50270, 32);
		}

		internal static object ReadTextSegment036()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 49442, 48);
		}

		internal static object ReadTextSegment037()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 48358, 32);
		}

		internal static object ReadTextSegment038()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 47532, 48);
		}

		internal static object ReadTextSegment039()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 45872, 26);
		}

		internal static object ReadTextSegment040()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 45242, 36);
		}

		internal static object ReadTextSegment041()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 94354, 26);
		}

		internal static object ReadTextSegment042()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 43418, 26);
		}

		internal static object ReadTextSegment043()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 42734, 38);
		}

		internal static object ReadTextSegment044()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 98258, 26);
		}

		internal static object ReadTextSegment045()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 40906, 38);
		}

		internal static object ReadTextSegment046()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 39336, 32);
		}

		internal static object ReadTextSegment047()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 38556, 24);
		}

		internal static object ReadTextSegment048()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 100002, 32);
		}

		internal static object ReadTextSegment049()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 84600, 22);
		}

		internal static object ReadTextSegment050()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 36656, 32);
		}

		internal static object ReadTextSegment051()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 35808, 24);
		}

		internal static object ReadTextSegment052()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 34902, 26);
		}

		internal static object ReadTextSegment053()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 34174, 30);
		}

		internal static object ReadTextSegment054()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 33178, 26);
		}

		internal static object ReadTextSegment055()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 32614, 30);
		}

		internal static object ReadTextSegment056()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 31816, 26);
		}

		internal static object ReadTextSegment057()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 31088, 34);
		}

		internal static object ReadTextSegment058()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 30400, 26);
		}

		internal static object ReadTextSegment059()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 29566, 32);
		}

		internal static object ReadTextSegment060()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 28828, 34);
		}

		internal static object ReadTextSegment061()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 27954, 40);
		}

		internal static object ReadTextSegment062()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 26480, 34);
		}

		internal static object ReadTextSegment063()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 25494, 36);
		}

		internal static object ReadTextSegment064()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 24516, 34);
		}

		internal static object ReadTextSegment065()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 23622, 36);
		}

		internal static object ReadTextSegment066()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 22634, 34);
		}

		internal static object ReadTextSegment067()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 21902, 36);
		}

		internal static object ReadTextSegment068()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 20732, 38);
		}

		internal static object ReadTextSegment069()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 19714, 38);
		}

		internal static object ReadTextSegment070()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 18612, 38);
		}

		internal static object ReadTextSegment071()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 17776, 38);
		}

		internal static object ReadTextSegment072()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 16446, 38);
		}

		internal static object ReadTextSegment073()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 15390, 38);
		}

		internal static object ReadTextSegment074()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 14372, 38);
		}

		internal static object ReadTextSegment075()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 12924, 38);
		}

		internal static object ReadTextSegment076()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 15044, 32);
		}

		internal static object ReadTextSegment077()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 11074, 48);
		}

		internal static object ReadTextSegment078()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 9830, 32);
		}

		internal static object ReadTextSegment079()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 8986, 44);
		}

		internal static object ReadTextSegment080()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 7670, 32);
		}

		internal static object ReadTextSegment081()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 6540, 44);
		}

		internal static object ReadTextSegment082()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 4854, 32);
		}

		internal static object ReadTextSegment083()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 4148, 44);
		}

		internal static object ReadTextSegment084()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 2828, 38);
		}

		internal static object ReadTextSegment085()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 1888, 40);
		}

		internal static object ReadTextSegment086()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 766, 38);
		}

		internal static object ReadTextSegment087()
		{
			// This slice has the highest end of any read here: 109026 + 36 = 109062. The byte
			// array must therefore hold at least 109062 bytes for every method in this part to
			// succeed.
			return ((Encoding)encoding).GetString((byte[])encodedData, 109026, 36);
		}

		internal static object ReadTextSegment088()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 108096, 38);
		}

		internal static object ReadTextSegment089()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 100142, 36);
		}

		internal static object ReadTextSegment090()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 106062, 38);
		}

		internal static object ReadTextSegment091()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 105016, 40);
		}

		internal static object ReadTextSegment092()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 103686, 28);
		}

		internal static object ReadTextSegment093()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 102736, 28);
		}

		internal static object ReadTextSegment094()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 41604, 34);
		}

		internal static object ReadTextSegment095()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 100974, 28);
		}

		internal static object ReadTextSegment096()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 100314, 34);
		}

		internal static object ReadTextSegment097()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 88400, 30);
		}

		internal static object ReadTextSegment098()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 98554, 30);
		}

		internal static object ReadTextSegment099()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 97158, 30);
		}

		internal static object ReadTextSegment100()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 96320, 30);
		}

		internal static object ReadTextSegment101()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 62694, 32);
		}

		internal static object ReadTextSegment102()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 94622, 32);
		}

		internal static object ReadTextSegment103()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 93646, 32);
		}

		internal static object ReadTextSegment104()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 92934, 32);
		}

		internal static object ReadTextSegment105()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 91664, 32);
		}

		internal static object ReadTextSegment106()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 90628, 32);
		}

		internal static object ReadTextSegment107()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 89742, 32);
		}

		internal static object ReadTextSegment108()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 89114, 32);
		}

		internal static object ReadTextSegment109()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 88262, 32);
		}

		internal static object ReadTextSegment110()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 87416, 34);
		}

		internal static object ReadTextSegment111()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 86084, 34);
		}

		internal static object ReadTextSegment112()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 85354, 20);
		}

		internal static object ReadTextSegment113()
		{
			// This slice ends at 84866 + 20 = 84886, where segment 136 begins.
			return ((Encoding)encoding).GetString((byte[])encodedData, 84866, 20);
		}

		internal static object ReadTextSegment114()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 84526, 22);
		}

		internal static object ReadTextSegment115()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 83916, 24);
		}

		internal static object ReadTextSegment116()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 83064, 24);
		}

		internal static object ReadTextSegment117()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 82354, 26);
		}

		internal static object ReadTextSegment118()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 81710, 26);
		}

		internal static object ReadTextSegment119()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 80774, 42);
		}

		internal static object ReadTextSegment120()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 79132, 38);
		}

		internal static object ReadTextSegment121()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 78082, 38);
		}

		internal static object ReadTextSegment122()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 76754, 38);
		}

		internal static object ReadTextSegment123()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 75640, 40);
		}

		internal static object ReadTextSegment124()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 74534, 40);
		}

		internal static object ReadTextSegment125()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 73512, 40);
		}

		internal static object ReadTextSegment126()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 71946, 40);
		}

		internal static object ReadTextSegment127()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 70818, 40);
		}

		internal static object ReadTextSegment128()
		{
			// This slice ends at 69598 + 36 = 69634, which is where segment 016 starts. Growing it
			// would overlap that text.
			return ((Encoding)encoding).GetString((byte[])encodedData, 69598, 36);
		}

		internal static object ReadTextSegment129()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 68362, 36);
		}

		internal static object ReadTextSegment130()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 67330, 36);
		}

		internal static object ReadTextSegment131()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 66458, 42);
		}

		internal static object ReadTextSegment132()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 65002, 38);
		}

		internal static object ReadTextSegment133()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 64076, 38);
		}

		internal static object ReadTextSegment134()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 62942, 42);
		}

		internal static object ReadTextSegment135()
		{
			// This is the smallest read, 2 bytes, and it uses the lowest offset in this part, 16.
			return ((Encoding)encoding).GetString((byte[])encodedData, 16, 2);
		}

		internal static object ReadTextSegment136()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 84886, 4);
		}

		internal static object ReadTextSegment137()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 84818, 6);
		}

		internal static object ReadTextSegment138()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 38938, 12);
		}

		internal static object ReadTextSegment139()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 89312, 12);
		}

		internal static object ReadTextSegment140()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 88988, 12);
		}

		internal static object ReadTextSegment141()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 88512, 10);
		}

		internal static object ReadTextSegment142()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 24690, 14);
		}

		internal static object ReadTextSegment143()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 87890, 20);
		}

		internal static object ReadTextSegment144()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 87304, 16);
		}

		internal static object ReadTextSegment145()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 86544, 12);
		}

		internal static object ReadTextSegment146()
		{
			// This slice ends at 86072 + 12 = 86084, the start of segment 111.
			return ((Encoding)encoding).GetString((byte[])encodedData, 86072, 12);
		}

		internal static object ReadTextSegment147()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 85802, 12);
		}

		internal static object ReadTextSegment148()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 91028, 38);
		}

		internal static object ReadTextSegment149()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 91868, 16);
		}

		internal static object ReadTextSegment150()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 92164, 6);
		}

		internal static object ReadTextSegment151()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 63680, 6);
		}

		internal static object ReadTextSegment152()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 93284, 20);
		}

		internal static object ReadTextSegment153()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 1744, 18);
		}

		internal static object ReadTextSegment154()
		{
			// This slice ends at 94610 + 12 = 94622, the start of segment 102.
			return ((Encoding)encoding).GetString((byte[])encodedData, 94610, 12);
		}

		internal static object ReadTextSegment155()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 26978, 4);
		}

		internal static object ReadTextSegment156()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 53990, 8);
		}

		internal static object ReadTextSegment157()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 59598, 34);
		}

		internal static object ReadTextSegment158()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 34360, 28);
		}

		internal static object ReadTextSegment159()
		{
			// This slice covers 35548 to 35583. Segment 160 starts 12 bytes later at 35560 and
			// reads 24 bytes to the same end, so segment 160's bytes are the tail of this slice.
			return ((Encoding)encoding).GetString((byte[])encodedData, 35548, 36);
		}

		internal static object ReadTextSegment160()
		{
			// This range lies wholly inside segment 159's range. Edits to these bytes show up in
			// both texts.
			return ((Encoding)encoding).GetString((byte[])encodedData, 35560, 24);
		}

		internal static object ReadTextSegment161()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 37716, 62);
		}

		internal static object ReadTextSegment162()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 38280, 22);
		}

		internal static object ReadTextSegment163()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 38726, 20);
		}

		internal static object ReadTextSegment164()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 89980, 28);
		}

		internal static object ReadTextSegment165()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 40608, 26);
		}

		internal static object ReadTextSegment166()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 15788, 26);
		}

		internal static object ReadTextSegment167()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 10026, 30);
		}

		internal static object ReadTextSegment168()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 43250, 36);
		}

		internal static object ReadTextSegment169()
		{
			// Segments 169 and 170 both start at 44814. Segment 170 takes the first 36 of the 50
			// bytes read here, so changing those 36 bytes alters both texts.
			return ((Encoding)encoding).GetString((byte[])encodedData, 44814, 50);
		}

		internal static object ReadTextSegment170()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 44814, 36);
		}

		internal static object ReadTextSegment171()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 46808, 36);
		}

		internal static object ReadTextSegment172()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 47958, 34);
		}

		internal static object ReadTextSegment173()
		{
			// Segments 173, 174 and 175 all start at 49144, with counts of 50, 34 and 28. Each
			// shorter read covers the leading bytes of the longer ones, so the three cannot be
			// edited independently.
			return ((Encoding)encoding).GetString((byte[])encodedData, 49144, 50);
		}

		internal static object ReadTextSegment174()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 49144, 34);
		}

		internal static object ReadTextSegment175()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 49144, 28);
		}

		internal static object ReadTextSegment176()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 51336, 18);
		}

		internal static object ReadTextSegment177()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 39944, 28);
		}

		internal static object ReadTextSegment178()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 53100, 30);
		}

		internal static object ReadTextSegment179()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 53656, 30);
		}

		internal static object ReadTextSegment180()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 54148, 30);
		}

		internal static object ReadTextSegment181()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 54720, 30);
		}

		internal static object ReadTextSegment182()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 55590, 24);
		}

		internal static object ReadTextSegment183()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 52768, 28);
		}

		internal static object ReadTextSegment184()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 7842, 26);
		}

		internal static object ReadTextSegment185()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 58248, 34);
		}

		internal static object ReadTextSegment186()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 59270, 34);
		}

		internal static object ReadTextSegment187()
		{
			// Segments 187 and 189 share the start 47240 and read 34 and 28 bytes. The first 28
			// bytes belong to both texts.
			return ((Encoding)encoding).GetString((byte[])encodedData, 47240, 34);
		}

		internal static object ReadTextSegment188()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 60986, 34);
		}

		internal static object ReadTextSegment189()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 47240, 28);
		}

		internal static object ReadTextSegment190()
		{
			// This slice covers 62442 to 62475 and ends right where segment 023 begins. Segment
			// 195 reads the first 28 of these same bytes.
			return ((Encoding)encoding).GetString((byte[])encodedData, 62442, 34);
		}

		internal static object ReadTextSegment191()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 63408, 34);
		}

		internal static object ReadTextSegment192()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 64262, 34);
		}

		internal static object ReadTextSegment193()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 78380, 34);
		}

		internal static object ReadTextSegment194()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 67598, 34);
		}

		internal static object ReadTextSegment195()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 62442, 28);
		}

		internal static object ReadTextSegment196()
		{
			// Segments 196 and 202 both start at 67934 and read 34 and 28 bytes, so the leading 28
			// bytes are shared.
			return ((Encoding)encoding).GetString((byte[])encodedData, 67934, 34);
		}

		internal static object ReadTextSegment197()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 69224, 34);
		}

		internal static object ReadTextSegment198()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 70386, 34);
		}

		internal static object ReadTextSegment199()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 71346, 34);
		}

		internal static object ReadTextSegment200()
		{
			// This slice ends at 72202 + 34 = 72236, the start of segment 014.
			return ((Encoding)encoding).GetString((byte[])encodedData, 72202, 34);
		}

		internal static object ReadTextSegment201()
		{
			// This slice begins at 73736, immediately after segment 013's 32 bytes from 73704.
			return ((Encoding)encoding).GetString((byte[])encodedData, 73736, 34);
		}

		internal static object ReadTextSegment202()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 67934, 28);
		}

		internal static object ReadTextSegment203()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 75092, 28);
		}

		internal static object ReadTextSegment204()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 75904, 28);
		}

		internal static object ReadTextSegment205()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 76792, 30);
		}

		internal static object ReadTextSegment206()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 77886, 30);
		}

		internal static object ReadTextSegment207()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 99246, 42);
		}

		internal static object ReadTextSegment208()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 80684, 38);
		}

		internal static object ReadTextSegment209()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 82054, 40);
		}

		internal static object ReadTextSegment210()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 102930, 40);
		}

		internal static object ReadTextSegment211()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 84388, 46);
		}

		internal static object ReadTextSegment212()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 85074, 36);
		}

		internal static object ReadTextSegment213()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 86018, 38);
		}

		internal static object ReadTextSegment214()
		{
			// This slice ends at 87378 + 38 = 87416, where segment 110 starts.
			return ((Encoding)encoding).GetString((byte[])encodedData, 87378, 38);
		}

		internal static object ReadTextSegment215()
		{
			// This slice ends at 88468 + 44 = 88512, where segment 141 starts.
			return ((Encoding)encoding).GetString((byte[])encodedData, 88468, 44);
		}

		internal static object ReadTextSegment216()
		{
			// This slice begins at 89324, right after segment 139's 12 bytes from 89312.
			return ((Encoding)encoding).GetString((byte[])encodedData, 89324, 28);
		}

		internal static object ReadTextSegment217()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 89802, 30);
		}

		internal static object ReadTextSegment218()
		{
			// This slice ends at 90982 + 46 = 91028, the start of segment 148. The two ranges
			// touch but do not overlap.
			return ((Encoding)encoding).GetString((byte[])encodedData, 90982, 46);
		}

		internal static object ReadTextSegment219()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 92768, 42);
		}

		internal static object ReadTextSegment220()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 93852, 44);
		}

		internal static object ReadTextSegment221()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 94826, 34);
		}

		internal static object ReadTextSegment222()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 95968, 46);
		}

		internal static object ReadTextSegment223()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 97038, 34);
		}

		internal static object ReadTextSegment224()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 98738, 42);
		}

		internal static object ReadTextSegment225()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 99816, 42);
		}

		internal static object ReadTextSegment226()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 100900, 38);
		}

		internal static object ReadTextSegment227()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 102168, 48);
		}

		internal static object ReadTextSegment228()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 103042, 34);
		}

		internal static object ReadTextSegment229()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 104510, 36);
		}

		internal static object ReadTextSegment230()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 105402, 42);
		}

		internal static object ReadTextSegment231()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 106852, 54);
		}

		internal static object ReadTextSegment232()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 108528, 60);
		}

		internal static object ReadTextSegment233()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 21246, 54);
		}

		internal static object ReadTextSegment234()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 2306, 60);
		}

		internal static object ReadTextSegment235()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 3926, 56);
		}

		internal static object ReadTextSegment236()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 40712, 44);
		}

		internal static object ReadTextSegment237()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 7108, 56);
		}

		internal static object ReadTextSegment238()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 8540, 44);
		}

		internal static object ReadTextSegment239()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 9582, 42);
		}

		internal static object ReadTextSegment240()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 10552, 38);
		}

		internal static object ReadTextSegment241()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 12026, 48);
		}

		internal static object ReadTextSegment242()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 12724, 34);
		}

		internal static object ReadTextSegment243()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 13804, 36);
		}

		internal static object ReadTextSegment244()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 15302, 40);
		}

		internal static object ReadTextSegment245()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 16516, 48);
		}

		internal static object ReadTextSegment246()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 17360, 20);
		}

		internal static object ReadTextSegment247()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 17998, 20);
		}

		internal static object ReadTextSegment248()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 18352, 20);
		}

		internal static object ReadTextSegment249()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 18912, 20);
		}

		internal static object ReadTextSegment250()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 19528, 20);
		}

		internal static object ReadTextSegment251()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 19898, 20);
		}

		internal static object ReadTextSegment252()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 20652, 20);
		}

		internal static object ReadTextSegment253()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 21348, 22);
		}

		internal static object ReadTextSegment254()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 22190, 22);
		}

		internal static object ReadTextSegment255()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 22580, 20);
		}

		internal static object ReadTextSegment256()
		{
			return ((Encoding)encoding).GetString((byte[])encodedData, 23022, 20);
		}
	}
}
