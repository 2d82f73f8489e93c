/*
 * Turns digit strings into money wording. The wording is assembled from text pieces that
 * GetMoneyStringObjectText looks up by key (such as "1", "20", "100", "1,000,000" or "Currency")
 * under the shared m_lLangMoneyStringType setting. StringToMoneyStringType2 splits a number into a
 * sign, a part above one million, a part below it and a fraction. It hands each part to
 * GetSubMoneyStringType2, which reads digits by their distance from the right and recurses for a
 * thousands group; GetSubMoneyStringType1 does a similar walk with space-separated pieces.
 * RoundingDecimal builds every mode on CutDecimalPlace, and both depend on the format string from
 * GetDecimalPlacesFormatString. The remaining methods are standalone helpers: Thai month names to
 * and from numbers, a byte-to-character table with a zero-terminated reader, an XOR check byte, an
 * EAN-13 check digit and comma removal.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace ZenviTra
{
    public partial class MyClass
    {
        //======================================================================================================================================================================
        // Function แปลงตัวเลขหน่วยสามหลัก มาเป็นภาษาไทย ตัวหนังสือ เช่น ถ้า StringIn = '031' จะคืนค่า ตัวหนังสือ 'สามสิบเอ็ด'  
        // Version GetSubMoneyStringType1
        //======================================================================================================================================================================
        private string GetSubMoneyStringType1(string StringIn)
        {
            // Each piece is added with a leading space, and the result is trimmed at the end.
            // After leading zeros are removed, each digit is handled by its place, StringIn.Length
            // - i. Places 6 and 5 hand their leading three or two digits to a recursive call and
            // add the thousand piece. Other places add a tens or unit piece and, where needed, a
            // scale piece. For "031": stripping gives "31", place 2 gives the "30" piece, place 1
            // gives the "1" piece, and the result is those two pieces with one space between them.
            string StringOut = "";
            string StringThreeTemp = "";
            bool bloStop = true;

            // Dropping leading zeros makes the place of the first digit its true place. An empty
            // or all-zero input ends up empty, the digit loop does not run, and an empty string is
            // returned.
            bloStop = true;
            while (bloStop == true)
            {
                if (StringIn.Length > 0)
                {
                    if (StringIn[0] == '0')
                    {
                        StringIn = StringIn.Substring(1, StringIn.Length - 1);
                    }
                    else
                    {
                        bloStop = false;
                    }
                }
                else
                {
                    bloStop = false;
                }
            }
            // i is also moved forward inside the body (by 3, by 1, or by 1 for a teen) so that
            // digits already consumed by a recursive call or a two-digit key are not read again.
            // The loop's own i++ then lands on the next unread digit.
            for (int i = 0; i < StringIn.Length; i++)
            {
                // With six digits left, the leading three form a group that a recursive call
                // words, followed by the thousand piece. After i += 3 the place is 3, so the else
                // branch below still runs in this same pass for the hundreds digit of the last
                // three. Example "250000": the group "250" gives the "2", "100" and "50" pieces,
                // the thousand piece follows, and the remaining zeros add nothing.
                if ((StringIn.Length - i) == 6)
                {
                    StringThreeTemp = StringIn[i].ToString() + StringIn[i + 1].ToString() + StringIn[i + 2].ToString();
                    if (StringThreeTemp != "000")
                    {
                        // The recursive call strips and trims on its own; the caller adds the
                        // spaces around the group and before the thousand piece.
                        StringThreeTemp = GetSubMoneyStringType1(StringThreeTemp);
                        StringThreeTemp += " " + GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000");
                        StringOut += " " + StringThreeTemp;
                        i += 3;
                    }
                }
                // With five digits left, the leading two digits are worded by a recursive call and
                // take the thousand piece. For example, "45000" gives the "40" and "5" pieces and
                // then the thousand piece. After i += 1 the loop increment brings the place to 3.
                // This branch has no digit handling of its own, because the else below pairs with
                // this check only.
                if ((StringIn.Length - i) == 5)
                {
                    StringThreeTemp = StringIn[i].ToString() + StringIn[i + 1].ToString();
                    if (StringThreeTemp != "00")
                    {
                        StringThreeTemp = GetSubMoneyStringType1(StringThreeTemp);
                        StringThreeTemp += " " + GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000");
                        StringOut += " " + StringThreeTemp;
                        i += 1;
                    }
                }
                else
                {

                    // Each piece starts with a space so that pieces stay separated. The default
                    // case clears it, so a zero digit adds nothing.
                    StringThreeTemp = " ";
                    switch (StringIn[i])
                    {
                        case '1':
                            // A '1' two places from the right starts a two-digit key from "10" to
                            // "19", built from it and the next digit. The i++ after the inner
                            // switch consumes that next digit so it is not worded again as a unit.
                            if ((StringIn.Length - i) == 2)
                            {
                                switch (StringIn[i + 1])
                                {
                                    case '0':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "10");
                                        StringOut += StringThreeTemp;
                                        break;
                                    case '1':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "11");
                                        break;
                                    case '2':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "12");
                                        break;
                                    case '3':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "13");
                                        break;
                                    case '4':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "14");
                                        break;
                                    case '5':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "15");
                                        break;
                                    case '6':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "16");
                                        break;
                                    case '7':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "17");
                                        break;
                                    case '8':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "18");
                                        break;
                                    case '9':
                                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "19");
                                        break;
                                }
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "1");
                            }
                            break;
                        case '2':
                            // Digits '2' to '9' pick the tens key ("20" to "90") when two places
                            // from the right and the unit key otherwise; the units digit that
                            // follows is handled on the next pass. Example "57": place 2 gives the
                            // "50" piece and place 1 gives the "7" piece.
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "20");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "2");
                            }
                            break;
                        case '3':
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "30");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "3");
                            }
                            break;
                        case '4':
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "40");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "4");
                            }
                            break;
                        case '5':
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "50");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "5");
                            }
                            break;
                        case '6':
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "60");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "6");
                            }
                            break;
                        case '7':
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "70");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "7");
                            }
                            break;
                        case '8':
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "80");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "8");
                            }
                            break;
                        case '9':
                            if ((StringIn.Length - i) == 2)
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "90");
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "9");
                            }
                            break;
                        default:
                            StringThreeTemp = "";
                            break;
                    }
                    // Only non-zero digits contribute. The scale piece is chosen by place: 7 adds
                    // the million piece, 4 the thousand piece and 3 the hundred piece. Places 6
                    // and 5 add none because the group branches above word them, and place 2 adds
                    // none because the tens keys already carry that scale.
                    if (StringIn[i] != '0')
                    {
                        switch (StringIn.Length - i)
                        {
                            case 7:
                                StringThreeTemp = StringThreeTemp + " " + GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000,000");
                                break;
                            case 6:
                                break;
                            case 5:
                                break;
                            case 4:
                                StringThreeTemp = StringThreeTemp + " " + GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000");
                                break;
                            case 3:
                                StringThreeTemp = StringThreeTemp + " " + GetMoneyStringObjectText(m_lLangMoneyStringType, "100");
                                break;
                            case 2:
                                break;
                        }
                        StringOut += StringThreeTemp;
                    }
                }
            }
            // Trim removes the space that the first piece starts with.
            return (StringOut.Trim());
        }

        //======================================================================================================================================================================
        // Function แปลงตัวเลข เช่น ถ้าส่งค่า StringIn = "123" จะคืนค่า ตัวหนังสือ "หนึ่งร้อยยี่สิบสามบาท"
        // Version StringToMoneyStringType2
        //======================================================================================================================================================================
        public string StringToMoneyStringType2(string StringIn)
        {
            // Builds the full wording: an optional minus, the integer part in words, the
            // "Currency" piece, and then either the "LastWordForIntegerNumber" piece or the
            // fraction in words followed by the "LastWordForDecimalNumber" piece. The parameter
            // itself becomes the output builder once its text is moved to StringTemp1. Example
            // "123": GetSubMoneyStringType2 gives the "1", "100", "20" and "3" pieces, then the
            // currency piece and the integer-ending piece follow.
            int a;
            int ii;
            string StringInt = "";
            string StringDecimal = "";
            string StringTemp1 = "";
            string StringOneMillionUP = "";
            string StringDownOneMillion = "";
            // The input is moved aside so that StringIn can collect the result starting from
            // empty.
            StringTemp1 = StringIn;
            StringIn = "";

            // A leading '-' is copied to the output and removed before the digits are read.
            if (StringTemp1.Length > 0)
            {
                if (StringTemp1[0] == '-')
                {
                    StringIn = "-";
                    StringTemp1 = StringTemp1.Substring(1);
                }
            }
            a = 0;
            ii = 0;
            // The integer digits are read up to the first '.' or the end of the input. Commas are
            // dropped here, so "12,345,678.50" gives StringInt "12345678".
            while ((a < StringTemp1.Length) && (StringTemp1[a] != '.'))
            {
                if (StringTemp1[a] != ',')
                {
                    StringInt += StringTemp1[a].ToString();
                }
                a++;
                ii++;
            }
            // This skips the '.' itself, and everything after it, commas included, becomes
            // StringDecimal. With no '.', a is already past the end and StringDecimal stays empty.
            a++;
            ii = 0;
            while (a < StringTemp1.Length)
            {
                StringDecimal += StringTemp1[a].ToString();
                a++;
                ii++;
            }
            // Convert.ToInt32 throws a FormatException when the integer part is empty (as for
            // ".50" or "-.50") or cannot be parsed as an integer. It throws an OverflowException
            // above Int32.MaxValue, so integer parts above 2,147,483,647 cannot be worded. A zero
            // integer part, such as "0" or "000", is worded with the single "0" piece.
            if (Convert.ToInt32(StringInt) == 0)
            {
                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "0");
            }
            else
            {

                // The integer digits are split six places from the right. StringOneMillionUP holds
                // any digits before the last six, and StringDownOneMillion holds the last six, or
                // all digits when there are six or fewer. Example "12345678" gives "12" and
                // "345678"; "999" gives "" and "999".
                StringOneMillionUP = "";
                if (StringInt.Length > 6)
                {
                    a = 0;
                    while ((StringInt.Length - a) > 6)
                    {
                        StringOneMillionUP += StringInt[a].ToString();
                        a++;
                    }
                }
                StringDownOneMillion = "";
                if (StringInt.Length > 6)
                {
                    a = StringInt.Length - 6;
                }
                else
                {
                    a = 0;
                }
                while (a < StringInt.Length)
                {
                    StringDownOneMillion += StringInt[a].ToString();
                    a++;
                }
                // For "12345678" the output so far becomes the words for "12" followed by the
                // million piece. A lower part of all zeros, as in "1000000", adds nothing after
                // the million piece.
                if (StringOneMillionUP != "")
                {
                    // This is appended after any "-" prefix set earlier, and the part below
                    // one million follows.
                    StringIn += GetSubMoneyStringType2(StringOneMillionUP);
                    StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000,000");
                }
                StringIn += GetSubMoneyStringType2(StringDownOneMillion);
            }
            // The currency piece is added for every input, including a zero integer part.
            StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "Currency");
            StringTemp1 = "";

            // An empty fraction, or one worth zero such as "00", ends with the integer-ending
            // piece and no fraction words. Convert.ToInt32 here throws for a fraction that does
            // not parse as an integer, for example one containing a second '.' or a comma, and for
            // one above Int32.MaxValue.
            if ((StringDecimal == "") || (Convert.ToInt32(StringDecimal) == 0))
            {
                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "LastWordForIntegerNumber");
            }
            else
            {
                // Trailing zeros are removed, then the fraction is padded with zeros to two
                // digits. So "5" and "50" both become "50", while "05" stays "05". This stage is
                // reached only with a non-zero fraction, so at least one digit remains after the
                // trim.
                while ((StringDecimal.Length > 0) && (StringDecimal[StringDecimal.Length - 1] == '0'))
                {
                    StringDecimal = StringDecimal.Substring(0, StringDecimal.Length - 1);
                }
                a = 2;
                while (a > StringDecimal.Length)
                {
                    StringDecimal += "0";
                    a--;
                }
                if (StringDecimal.Length < 2)
                {
                    a = 2;
                    while (a > StringDecimal.Length)
                    {
                        StringDecimal += "0";
                        a--;
                    }
                }
                // A two-digit fraction is worded like an integer. "50" gives the "5" and "10"
                // pieces, while "05" gives only the "5" piece, because a zero digit adds nothing
                // in GetSubMoneyStringType2.
                if (StringDecimal.Length == 2)
                {
                    StringIn += GetSubMoneyStringType2(StringDecimal);
                }
                else if (StringDecimal.Length > 2)
                {
                    // Longer fractions, such as "125" from "1.125", are read digit by digit with
                    // unit pieces, including the "0" piece for a zero inside, as in "105".
                    // StringTemp1 was cleared before this block, so appending it adds nothing.
                    a = 0;
                    while (a < StringDecimal.Length)
                    {
                        switch (StringDecimal[a])
                        {
                            case '0':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "0");
                                break;
                            case '1':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "1");
                                break;
                            case '2':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "2");
                                break;
                            case '3':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "3");
                                break;
                            case '4':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "4");
                                break;
                            case '5':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "5");
                                break;
                            case '6':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "6");
                                break;
                            case '7':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "7");
                                break;
                            case '8':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "8");
                                break;
                            case '9':
                                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "9");
                                break;
                            default:
                                StringTemp1 = "";
                                break;
                        }
                        StringIn += StringTemp1;
                        a++;
                    }
                }
                // The decimal-ending piece closes every non-zero fraction, whatever its length.
                StringIn += GetMoneyStringObjectText(m_lLangMoneyStringType, "LastWordForDecimalNumber");
            }
            return (StringIn);
        }

        //======================================================================================================================================================================
        // Function แปลงตัวเลข หน่วยละสามหลัก มาเป็นภาษาไทย ตัวหนังสือ 
        // Version GetSubMoneyStringType2
        //======================================================================================================================================================================
        private string GetSubMoneyStringType2(string StringIn)
        {
            // Pieces are joined with no separator, and leading zeros are not stripped. Each digit
            // is read by its place, StringIn.Length - i. Place 5 is handed, together with place 4,
            // to a recursive call followed by the thousand piece. Other places add a unit piece
            // plus a scale piece for places 7, 6, 4, 3 and 2. A zero digit adds nothing, which is
            // how "05" or a group such as "045678" is worded. Example "123": place 3 gives the "1"
            // and "100" pieces, place 2 the "20" piece, and place 1 the "3" piece.
            string stroutput = "";
            string StringThreeTemp = "";
            // i is advanced inside the body when a digit pair is consumed together, either by the
            // thousands group or by a key such as "11" or "21". The loop's i++ then moves past the
            // pair.
            for (int i = 0; i < StringIn.Length; i++)
            {
                // At place 5 the two leading digits of a six-digit group go through a recursive
                // call. So "345678" yields the "3" and "100,000" pieces, then the words for "45"
                // and the thousand piece, then the words for "678". For "00" nothing is added and
                // i is not advanced, so place 4 is read next in the else branch, where its zero
                // digit adds nothing.
                if ((StringIn.Length - i) == 5)
                {
                    StringThreeTemp = StringIn[i].ToString() + StringIn[i + 1].ToString();
                    if (StringThreeTemp != "00")
                    {
                        StringThreeTemp = GetSubMoneyStringType2(StringThreeTemp);
                        StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000");
                        stroutput += StringThreeTemp;
                        i += 1;
                    }
                }
                else
                {
                    StringThreeTemp = "";
                    switch (StringIn[i])
                    {
                        // A '1' two places from the right that is followed by another '1' uses the
                        // "11" key, and i++ skips the second '1'. Followed by anything else, it
                        // adds no unit piece, and the scale step below adds only the "10" piece,
                        // so "15" gives the "10" and "5" pieces. Away from place 2 it is the plain
                        // "1" unit piece.
                        case '1':
                            if ((StringIn.Length - i) == 2)
                            {
                                if (StringIn[i + 1] == '1')
                                {
                                    StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "11");
                                    i++;
                                }
                                else
                                {
                                    StringThreeTemp = "";
                                }
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "1");
                            }
                            break;
                        // A '2' two places from the right uses the "21" key when followed by '1',
                        // consuming that digit, and the "20" key otherwise. The scale step skips
                        // the "10" piece for a '2' because the "20" key already carries it.
                        // Example "25" gives the "20" and "5" pieces.
                        case '2':
                            if ((StringIn.Length - i) == 2)
                            {
                                if (StringIn[i + 1] == '1')
                                {
                                    StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "21");
                                    i++;
                                }
                                else
                                {
                                    StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "20");
                                }
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "2");
                            }
                            break;
                        // Digits '3' to '9' at place 2 use a combined key ("31" to "91") only when
                        // followed by '1', consuming that digit. Otherwise the unit piece is used
                        // and the scale step adds the "10" piece, so "35" gives the "3", "10" and
                        // "5" pieces.
                        case '3':
                            if (((StringIn.Length - i) == 2) && (StringIn[i + 1] == '1'))
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "31");
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "3");
                            }
                            break;
                        case '4':
                            if (((StringIn.Length - i) == 2) && (StringIn[i + 1] == '1'))
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "41");
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "4");
                            }
                            break;
                        case '5':
                            if (((StringIn.Length - i) == 2) && (StringIn[i + 1] == '1'))
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "51");
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "5");
                            }
                            break;
                        case '6':
                            if (((StringIn.Length - i) == 2) && (StringIn[i + 1] == '1'))
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "61");
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "6");
                            }
                            break;
                        case '7':
                            if (((StringIn.Length - i) == 2) && (StringIn[i + 1] == '1'))
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "71");
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "7");
                            }
                            break;
                        case '8':
                            if (((StringIn.Length - i) == 2) && (StringIn[i + 1] == '1'))
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "81");
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "8");
                            }
                            break;
                        case '9':
                            if (((StringIn.Length - i) == 2) && (StringIn[i + 1] == '1'))
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "91");
                                i++;
                            }
                            else
                            {
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "9");
                            }
                            break;
                        default:
                            StringThreeTemp = "";
                            break;
                    }
                    // After an i++ above, StringIn[i] and the place refer to the consumed '1' at
                    // place 1, which matches no scale case, so a combined key such as "21" gets no
                    // extra piece. Zero digits skip this step entirely.
                    if (StringIn[i] != '0')
                    {
                        switch (StringIn.Length - i)
                        {
                            case 7:
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000,000");
                                break;
                            case 6:
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "100,000");
                                break;
                            case 5:
                                // ยกเลิก เปลี่ยนหน่วย หมื่น เป็น พัน
                                break;
                            case 4:
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000");
                                break;
                            case 3:
                                StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "100");
                                break;
                            // At place 2 the "10" piece follows for every digit except '2', whose
                            // "20" key already includes it. A '1' pair consumed as "11" never gets
                            // here at place 2.
                            case 2:
                                if (StringIn[i] != '2')
                                {
                                    StringThreeTemp += GetMoneyStringObjectText(m_lLangMoneyStringType, "10");
                                }
                                break;
                        }
                        stroutput += StringThreeTemp;
                    }
                }
            }
            return (stroutput);
        }

        //==============================================================================================
        //  Function ตัดเลขทศนิยม ตาม ชนิด ที่ส่งมา  เช่น ('Rounding', DecimalValue) จะคืนค่า ตัวเลขที่ถูก ธนาคาร ตัดค่า
        //==============================================================================================
        public decimal RoundingDecimal(string TypeIn, decimal DecimalIn)
        {
            // Moves DecimalIn to a step chosen by TypeIn. "Rounding" goes to the nearest step,
            // "Truncate" to the step at or below, and "CutUp" to the step at or above; steps are
            // 0.5, 1, 5, 10, 50, 100, 500 and 1000, and not every prefix exists for every step.
            // Every mode starts from the whole part given by CutDecimalPlace and adds a step based
            // on the remainder. An unknown TypeIn returns DecimalIn unchanged because DecimalOut
            // starts as it.
            decimal DecimalOut = 0;
            decimal DecimalRounding = 0;
            DecimalOut = DecimalIn;
            // NoRounding only passes the value through the configured decimal-places format and
            // parses it back, so it keeps whatever precision that format leaves.
            if (TypeIn == "NoRounding")
            {
                DecimalOut = Convert.ToDecimal(DecimalIn.ToString(GetDecimalPlacesFormatString()));
            }
            else if (TypeIn == "Rounding0.5")
            {
                // For steps below one, the fraction left after the cut decides the step. For
                // example, if the cut of 12.30 returns 12, the fraction 0.30 lies in [0.25, 0.75)
                // and the result is 12.5; 12.80 gives 13, and 12.20 stays 12. When the cut leaves
                // a negative remainder, none of the additions apply.
                DecimalOut = CutDecimalPlace(DecimalIn);
                DecimalRounding = DecimalIn - DecimalOut;
                if ((DecimalRounding >= 0.25M) && (DecimalRounding < 0.75M))
                    DecimalOut += 0.5M;
                else if (DecimalRounding >= 0.75M)
                    DecimalOut += 1M;
            }
            else if (TypeIn == "Truncate0.5")
            {
                // Truncate0.5 adds the half only when the fraction reaches 0.5, so 12.7 gives 12.5
                // and 12.4 gives 12.
                DecimalOut = CutDecimalPlace(DecimalIn);
                DecimalRounding = DecimalIn - DecimalOut;
                if (DecimalRounding >= 0.5M)
                    DecimalOut += 0.5M;
            }
            else if (TypeIn == "CutUp0.5")
            {
                // CutUp0.5 moves any positive fraction up: above 0.5 it goes to the next whole,
                // otherwise to the half. So 12.3 gives 12.5, 12.5 stays 12.5, 12.6 gives 13, and
                // 12.0 stays 12.
                DecimalOut = CutDecimalPlace(DecimalIn);
                DecimalRounding = (DecimalIn - DecimalOut);
                if (DecimalRounding > 0.5M)
                    DecimalOut += 1M;
                else if (DecimalRounding > 0M)
                    DecimalOut += 0.5M;
            }
            else if (TypeIn == "Rounding1")
            {
                // Rounding1 rounds half up from the cut, so 12.5 gives 13 and 12.49 gives 12.
                DecimalOut = CutDecimalPlace(DecimalIn);
                DecimalRounding = DecimalIn - DecimalOut;
                if (DecimalRounding >= 0.5M)
                    DecimalOut = DecimalOut + 1;
            }
            else if (TypeIn == "Truncate1")
            {
                // Truncate1 is the cut alone.
                DecimalOut = CutDecimalPlace(DecimalIn);
            }
            else if (TypeIn == "CutUp1")
            {
                // CutUp1 adds one for any positive fraction, so 12.01 gives 13.
                DecimalOut = CutDecimalPlace(DecimalIn);
                DecimalRounding = (DecimalIn - DecimalOut);
                if (DecimalRounding > 0M)
                    DecimalOut += 1M;
            }
            else if (TypeIn == "Rounding5")
            {
                // For steps of 5 and 10, the base is the cut of DecimalIn / 10 times 10, and
                // DecimalIn % 10, which keeps any fraction, picks the step. For example, 123 gives
                // base 120 and remainder 3, which lies in [2.5, 7.5), so the result is 125; 128
                // gives 130, and 122 stays 120. C# % keeps the sign of DecimalIn, so a negative
                // input never meets these thresholds and no step is added.
                DecimalOut = CutDecimalPlace(DecimalIn / 10) * 10;
                if (DecimalIn % 10 >= 2.5M && DecimalIn % 10 < 7.5M)
                    DecimalOut += 5M;
                else if (DecimalIn % 10 >= 7.5M)
                    DecimalOut += 10M;
            }
            else if (TypeIn == "Truncate5")
            {
                // Truncate5: 127 gives 125, and 124 gives 120.
                DecimalOut = CutDecimalPlace(DecimalIn / 10) * 10;
                if (DecimalIn % 10 >= 5M)
                    DecimalOut += 5M;
            }
            else if (TypeIn == "CutUp5")
            {
                // CutUp5: 121 gives 125, 125 stays 125, 126 gives 130, and 120 stays 120. 120.5
                // gives 125 because the remainder 0.5 is above zero.
                DecimalOut = CutDecimalPlace(DecimalIn / 10) * 10;
                if (DecimalIn % 10 > 5M)
                    DecimalOut += 10M;
                else if (DecimalIn % 10 > 0M)
                    DecimalOut += 5M;
            }
            else if (TypeIn == "Truncate10")
            {
                // Truncate10 keeps only the base, so 127 gives 120.
                DecimalOut = CutDecimalPlace(DecimalIn / 10) * 10;
            }
            else if (TypeIn == "CutUp10")
            {
                // CutUp10: any non-zero remainder, even 0.01, moves up a full ten, so 120.01 gives
                // 130.
                DecimalOut = CutDecimalPlace(DecimalIn / 10) * 10;
                if (DecimalIn % 10 > 0M)
                    DecimalOut += 10M;
            }
            else if (TypeIn == "Rounding50")
            {
                // The 50 and 100 steps repeat the same scheme on a base of hundreds. For example,
                // 1234 gives base 1200 and remainder 34, which lies in [25, 75), so the result is
                // 1250; 1280 gives 1300.
                DecimalOut = CutDecimalPlace(DecimalIn / 100) * 100;
                if (DecimalIn % 100 >= 25 && DecimalIn % 100 < 75)
                    DecimalOut += 50;
                else if (DecimalIn % 100 >= 75)
                    DecimalOut += 100;
            }
            else if (TypeIn == "Truncate50")
            {
                // Truncate50: 1260 gives 1250, and 1249 gives 1200.
                DecimalOut = CutDecimalPlace(DecimalIn / 100) * 100;
                if (DecimalIn % 100 >= 50)
                    DecimalOut += 50;
            }
            else if (TypeIn == "CutUp50")
            {
                // CutUp50: 1201 gives 1250, 1250 stays 1250, and 1251 gives 1300.
                DecimalOut = CutDecimalPlace(DecimalIn / 100) * 100;
                if (DecimalIn % 100 > 50)
                    DecimalOut += 100;
                else if (DecimalIn % 100 > 0)
                    DecimalOut += 50;
            }
            else if (TypeIn == "Truncate100")
            {
                // Truncate100 keeps only the base, so 1299 gives 1200.
                DecimalOut = CutDecimalPlace(DecimalIn / 100) * 100;
            }
            else if (TypeIn == "CutUp100")
            {
                // CutUp100: 1201 gives 1300, while an exact multiple such as 1200 stays.
                DecimalOut = CutDecimalPlace(DecimalIn / 100) * 100;
                if (DecimalIn % 100 > 0)
                    DecimalOut += 100;
            }
            else if (TypeIn == "Rounding500")
            {
                // The 500 and 1000 steps use a base of thousands. For example, 1234 has remainder
                // 234, below 250, so it stays 1000; 1600 gives 1500, and 1800 gives 2000.
                DecimalOut = CutDecimalPlace(DecimalIn / 1000) * 1000;
                if (DecimalIn % 1000 >= 250 && DecimalIn % 1000 < 750)
                    DecimalOut += 500;
                else if (DecimalIn % 1000 >= 750)
                    DecimalOut += 1000;
            }
            else if (TypeIn == "Truncate500")
            {
                // Truncate500: 1700 gives 1500, and 1400 gives 1000.
                DecimalOut = CutDecimalPlace(DecimalIn / 1000) * 1000;
                if (DecimalIn % 1000 >= 500)
                    DecimalOut += 500;
            }
            else if (TypeIn == "CutUp500")
            {
                // CutUp500: 1100 gives 1500, and 1600 gives 2000.
                DecimalOut = CutDecimalPlace(DecimalIn / 1000) * 1000;
                if (DecimalIn % 1000 > 500)
                    DecimalOut += 1000;
                else if (DecimalIn % 1000 > 0)
                    DecimalOut += 500;
            }
            else if (TypeIn == "Truncate1000")
            {
                // Truncate1000 keeps only the base, so 1999 gives 1000.
                DecimalOut = CutDecimalPlace(DecimalIn / 1000) * 1000;
            }
            else if (TypeIn == "CutUp1000")
            {
                // CutUp1000: 1001 gives 2000, while an exact multiple stays.
                DecimalOut = CutDecimalPlace(DecimalIn / 1000) * 1000;
                if (DecimalIn % 1000 > 0)
                    DecimalOut += 1000;
            }
            return (DecimalOut);
        }

        //==============================================================================================
        //  Function ตัดเลขทศนิยม ตาม จำนวนที่ตั้งห่าง ใน การ set ค่า ใน ฟัง์ชัน SetDecimalPlaces เช่น (DecimalValue) จะคืนค่า ตัวเลขที่ตัดทศนิยม แล้ว
        //==============================================================================================
        public decimal CutDecimalPlace(decimal DecimalIn)
        {
            // Drops the fractional digits by text. The value is formatted with
            // GetDecimalPlacesFormatString, and the characters before the first '.' are kept and
            // parsed back. Because the format is applied first, the whole part is read after any
            // rounding that format does: if the formatted text is "12.35" the result is 12.
            // Formatted text with no '.' is parsed whole.
            string DecimalTemp = "";
            string DecimalTemp2 = "";
            decimal DecimalOut = 0;
            DecimalTemp = DecimalIn.ToString(GetDecimalPlacesFormatString());
            for (int i = 0; i < DecimalTemp.Length; i++)
            {
                if (DecimalTemp[i] != '.')
                {
                    DecimalTemp2 += DecimalTemp[i];
                }
                else
                {
                    // Setting i to the length ends the loop at the first '.', so later digits are
                    // not kept.
                    i = DecimalTemp.Length;
                }
            }
            // An empty prefix, as when the formatted text begins with '.', gives 0.
            if (DecimalTemp2 != "")
            {
                DecimalOut = Convert.ToDecimal(DecimalTemp2);
            }
            return (DecimalOut);
        }

        //==============================================================================================
        //  Function แปลงจาก ตัวหนังสือ เดือน เป็นตัวเลข
        //==============================================================================================
        public int ConvertMonthTextToInt(string MonthString)
        {
            // Maps the twelve Thai month names to 1 through 12 by exact string match. Any other
            // text, including a spelling or spacing difference or null, returns 0.
            int MonthOut = 0;

            switch(MonthString)
            {
                case "มกราคม":
                    MonthOut = 1;
                    break;
                case "กุมภาพันธ์":
                    MonthOut = 2;
                    break;
                case "มีนาคม":
                    MonthOut = 3;
                    break;
                case "เมษายน":
                    MonthOut = 4;
                    break;
                case "พฤษภาคม":
                    MonthOut = 5;
                    break;
                case "มิถุนายน":
                    MonthOut = 6;
                    break;
                case "กรกฎาคม":
                    MonthOut = 7;
                    break;
                case "สิงหาคม":
                    MonthOut = 8;
                    break;
                case "กันยายน":
                    MonthOut = 9;
                    break;
                case "ตุลาคม":
                    MonthOut = 10;
                    break;
                case "พฤศจิกายน":
                    MonthOut = 11;
                    break;
                case "ธันวาคม":
                    MonthOut = 12;
                    break;
            }
            return (MonthOut);
        }

        //==============================================================================================
        //  Function แปลงจาก ตัวเลข เป็นตัวหนังสือเดือน
        //==============================================================================================
        public string ConvertIntToMonthText(int MonthInt)
        {
            // The reverse of ConvertMonthTextToInt: 1 through 12 give the same names, and any
            // other number returns an empty string.
            string MonthOut = "";

            switch (MonthInt)
            {
                case 1:
                    MonthOut = "มกราคม";
                    break;
                case 2:
                    MonthOut = "กุมภาพันธ์";
                    break;
                case 3:
                    MonthOut = "มีนาคม";
                    break;
                case 4:
                    MonthOut = "เมษายน";
                    break;
                case 5:
                    MonthOut = "พฤษภาคม";
                    break;
                case 6:
                    MonthOut = "มิถุนายน";
                    break;
                case 7:
                    MonthOut = "กรกฎาคม";
                    break;
                case 8:
                    MonthOut = "สิงหาคม";
                    break;
                case 9:
                    MonthOut = "กันยายน";
                    break;
                case 10:
                    MonthOut = "ตุลาคม";
                    break;
                case 11:
                    MonthOut = "พฤศจิกายน";
                    break;
                case 12:
                    MonthOut = "ธันวาคม";
                    break;
            }
            return (MonthOut);
        }

        //==========================================================================================
        //==========================================================================================
        // แปลงข้อความภาษาไทยจาก BYTE ASCII 874 มาเป็น STRING
        public string ConvertByteThaiAscii874ToString(byte[] ByteArrayIn)
        {
            // Reads the bytes as a zero-terminated string. Each byte before the first 0 is turned
            // into a character by ConvertByteThaiAscii874ToChar, and the rest of the array is
            // ignored. An empty array, or one starting with 0, returns an empty string.
            string StringOut = "";
            for (int i = 0; i < ByteArrayIn.Length; i++)
            {
                if (ByteArrayIn[i] != 0)
                {
                    StringOut += ConvertByteThaiAscii874ToChar(ByteArrayIn[i]).ToString();
                }
                else
                {
                    // Setting i to the length stops the loop at the first zero byte.
                    i = ByteArrayIn.Length;
                }
            }
            return (StringOut);
        }
        //==========================================================================================
        //==========================================================================================
        // แปลงข้อความภาษาไทยจาก BYTE ASCII 874 ไปเป็นตัวอักษร
        public char ConvertByteThaiAscii874ToChar(byte ByteIn)
        {
            // Looks the byte up in a fixed switch. Any byte with no case, including every value
            // below 0x20, returns the space that CharOut starts with. Such bytes cannot be told
            // apart from a byte that maps to a space.
            char CharOut = ' ';
            switch (ByteIn)
            {
                case 0x20:
                    CharOut = ' ';
                    break;
                case 0x21:
                    CharOut = '!';
                    break;
                case 0x22:
                    CharOut = '"';
                    break;
                case 0x23:
                    CharOut = '#';
                    break;
                case 0x24:
                    CharOut = '$';
                    break;
                case 0x25:
                    CharOut = '%';
                    break;
                case 0x26:
                    CharOut = '&';
                    break;
                case 0x27:
                    CharOut = '\'';
                    break;
                case 0x28:
                    CharOut = '(';
                    break;
                case 0x29:
                    CharOut = ')';
                    break;
                case 0x2A:
                    CharOut = '*';
                    break;
                case 0x2B:
                    CharOut = '+';
                    break;
                case 0x2C:
                    CharOut = ',';
                    break;
                case 0x2D:
                    CharOut = '-';
                    break;
                case 0x2E:
                    CharOut = '.';
                    break;
                case 0x2F:
                    CharOut = '/';
                    break;
                case 0x30:
                    CharOut = '0';
                    break;
                case 0x31:
                    CharOut = '1';
                    break;
                case 0x32:
                    CharOut = '2';
                    break;
                case 0x33:
                    CharOut = '3';
                    break;
                case 0x34:
                    CharOut = '4';
                    break;
                case 0x35:
                    CharOut = '5';
                    break;
                case 0x36:
                    CharOut = '6';
                    break;
                case 0x37:
                    CharOut = '7';
                    break;
                case 0x38:
                    CharOut = '8';
                    break;
                case 0x39:
                    CharOut = '9';
                    break;
                case 0x3A:
                    CharOut = ':';
                    break;
                case 0x3B:
                    CharOut = ';';
                    break;
                case 0x3C:
                    CharOut = '<';
                    break;
                case 0x3D:
                    CharOut = '=';
                    break;
                case 0x3E:
                    CharOut = '>';
                    break;
                case 0x3F:
                    CharOut = '?';
                    break;
                case 0x40:
                    CharOut = '@';
                    break;
                case 0x41:
                    CharOut = 'A';
                    break;
                case 0x42:
                    CharOut = 'B';
                    break;
                case 0x43:
                    CharOut = 'C';
                    break;
                case 0x44:
                    CharOut = 'D';
                    break;
                case 0x45:
                    CharOut = 'E';
                    break;
                case 0x46:
                    CharOut = 'F';
                    break;
                case 0x47:
                    CharOut = 'G';
                    break;
                case 0x48:
                    CharOut = 'H';
                    break;
                case 0x49:
                    CharOut = 'I';
                    break;
                case 0x4A:
                    CharOut = 'J';
                    break;
                case 0x4B:
                    CharOut = 'K';
                    break;
                case 0x4C:
                    CharOut = 'L';
                    break;
                case 0x4D:
                    CharOut = 'M';
                    break;
                case 0x4E:
                    CharOut = 'N';
                    break;
                case 0x4F:
                    CharOut = 'O';
                    break;
                case 0x50:
                    CharOut = 'P';
                    break;
                case 0x51:
                    CharOut = 'Q';
                    break;
                case 0x52:
                    CharOut = 'R';
                    break;
                case 0x53:
                    CharOut = 'S';
                    break;
                case 0x54:
                    CharOut = 'T';
                    break;
                case 0x55:
                    CharOut = 'U';
                    break;
                case 0x56:
                    CharOut = 'V';
                    break;
                case 0x57:
                    CharOut = 'W';
                    break;
                case 0x58:
                    CharOut = 'X';
                    break;
                case 0x59:
                    CharOut = 'Y';
                    break;
                case 0x5A:
                    CharOut = 'Z';
                    break;
                case 0x5B:
                    CharOut = '[';
                    break;
                case 0x5C:
                    CharOut = '\\';
                    break;
                case 0x5D:
                    CharOut = ']';
                    break;
                case 0x5E:
                    CharOut = '^';
                    break;
                case 0x5F:
                    CharOut = '_';
                    break;
                case 0x60:
                    CharOut = '`';
                    break;
                case 0x61:
                    CharOut = 'a';
                    break;
                case 0x62:
                    CharOut = 'b';
                    break;
                case 0x63:
                    CharOut = 'c';
                    break;
                case 0x64:
                    CharOut = 'd';
                    break;
                case 0x65:
                    CharOut = 'e';
                    break;
                case 0x66:
                    CharOut = 'f';
                    break;
                case 0x67:
                    CharOut = 'g';
                    break;
                case 0x68:
                    CharOut = 'h';
                    break;
                case 0x69:
                    CharOut = 'i';
                    break;
                case 0x6A:
                    CharOut = 'j';
                    break;
                case 0x6B:
                    CharOut = 'k';
                    break;
                case 0x6C:
                    CharOut = 'l';
                    break;
                case 0x6D:
                    CharOut = 'm';
                    break;
                case 0x6E:
                    CharOut = 'n';
                    break;
                case 0x6F:
                    CharOut = 'o';
                    break;
                case 0x70:
                    CharOut = 'p';
                    break;
                case 0x71:
                    CharOut = 'q';
                    break;
                case 0x72:
                    CharOut = 'r';
                    break;
                case 0x73:
                    CharOut = 's';
                    break;
                case 0x74:
                    CharOut = 't';
                    break;
                case 0x75:
                    CharOut = 'u';
                    break;
                case 0x76:
                    CharOut = 'v';
                    break;
                case 0x77:
                    CharOut = 'w';
                    break;
                case 0x78:
                    CharOut = 'x';
                    break;
                case 0x79:
                    CharOut = 'y';
                    break;
                case 0x7A:
                    CharOut = 'z';
                    break;
                case 0x7B:
                    CharOut = '{';
                    break;
                case 0x7C:
                    CharOut = '|';
                    break;
                case 0x7D:
                    CharOut = '}';
                    break;
                case 0x7E:
                    CharOut = '~';
                    break;
                case 0x80:
                    CharOut = '€';
                    break;
                case 0x85:
                    CharOut = '…';
                    break;
                case 0x91:
                    CharOut = '‘';
                    break;
                case 0x92:
                    CharOut = '’';
                    break;
                case 0x93:
                    CharOut = '“';
                    break;
                case 0x94:
                    CharOut = '”';
                    break;
                case 0x95:
                    CharOut = '•';
                    break;
                case 0x96:
                    CharOut = '–';
                    break;
                case 0x97:
                    CharOut = '—';
                    break;
                case 0xA0:
                    CharOut = ':';
                    break;
                case 0xA1:
                    CharOut = 'ก';
                    break;
                case 0xA2:
                    CharOut = 'ข';
                    break;
                case 0xA3:
                    CharOut = 'ฃ';
                    break;
                case 0xA4:
                    CharOut = 'ค';
                    break;
                case 0xA5:
                    CharOut = 'ฅ';
                    break;
                case 0xA6:
                    CharOut = 'ฆ';
                    break;
                case 0xA7:
                    CharOut = 'ง';
                    break;
                case 0xA8:
                    CharOut = 'จ';
                    break;
                case 0xA9:
                    CharOut = 'ฉ';
                    break;
                case 0xAA:
                    CharOut = 'ช';
                    break;
                case 0xAB:
                    CharOut = 'ซ';
                    break;
                case 0xAC:
                    CharOut = 'ฌ';
                    break;
                case 0xAD:
                    CharOut = 'ญ';
                    break;
                case 0xAE:
                    CharOut = 'ฎ';
                    break;
                case 0xAF:
                    CharOut = 'ฏ';
                    break;
                case 0xB0:
                    CharOut = 'ฐ';
                    break;
                case 0xB1:
                    CharOut = 'ฑ';
                    break;
                case 0xB2:
                    CharOut = 'ฒ';
                    break;
                case 0xB3:
                    CharOut = 'ณ';
                    break;
                case 0xB4:
                    CharOut = 'ด';
                    break;
                case 0xB5:
                    CharOut = 'ต';
                    break;
                case 0xB6:
                    CharOut = 'ถ';
                    break;
                case 0xB7:
                    CharOut = 'ท';
                    break;
                case 0xB8:
                    CharOut = 'ธ';
                    break;
                case 0xB9:
                    CharOut = 'น';
                    break;
                case 0xBA:
                    CharOut = 'บ';
                    break;
                case 0xBB:
                    CharOut = 'ป';
                    break;
                case 0xBC:
                    CharOut = 'ผ';
                    break;
                case 0xBD:
                    CharOut = 'ฝ';
                    break;
                case 0xBE:
                    CharOut = 'พ';
                    break;
                case 0xBF:
                    CharOut = 'ฟ';
                    break;
                case 0xC0:
                    CharOut = 'ภ';
                    break;
                case 0xC1:
                    CharOut = 'ม';
                    break;
                case 0xC2:
                    CharOut = 'ย';
                    break;
                case 0xC3:
                    CharOut = 'ร';
                    break;
                case 0xC4:
                    CharOut = 'ฤ';
                    break;
                case 0xC5:
                    CharOut = 'ล';
                    break;
                case 0xC6:
                    CharOut = 'ฦ';
                    break;
                case 0xC7:
                    CharOut = 'ว';
                    break;
                case 0xC8:
                    CharOut = 'ศ';
                    break;
                case 0xC9:
                    CharOut = 'ษ';
                    break;
                case 0xCA:
                    CharOut = 'ส';
                    break;
                case 0xCB:
                    CharOut = 'ห';
                    break;
                case 0xCC:
                    CharOut = 'ฬ';
                    break;
                case 0xCD:
                    CharOut = 'อ';
                    break;
                case 0xCE:
                    CharOut = 'ฮ';
                    break;
                case 0xCF:
                    CharOut = 'ฯ';
                    break;
                case 0xD0:
                    CharOut = 'ะ';
                    break;
                case 0xD1:
                    CharOut = 'ั';
                    break;
                case 0xD2:
                    CharOut = 'า';
                    break;
                case 0xD3:
                    CharOut = 'ำ';
                    break;
                case 0xD4:
                    CharOut = 'ิ';
                    break;
                case 0xD5:
                    CharOut = 'ี';
                    break;
                case 0xD6:
                    CharOut = 'ึ';
                    break;
                case 0xD7:
                    CharOut = 'ื';
                    break;
                case 0xD8:
                    CharOut = 'ุ';
                    break;
                case 0xD9:
                    CharOut = 'ู';
                    break;
                case 0xDA:
                    CharOut = 'ฺ';
                    break;
                case 0xDF:
                    CharOut = '฿';
                    break;
                case 0xE0:
                    CharOut = 'เ';
                    break;
                case 0xE1:
                    CharOut = 'แ';
                    break;
                case 0xE2:
                    CharOut = 'โ';
                    break;
                case 0xE3:
                    CharOut = 'ใ';
                    break;
                case 0xE4:
                    CharOut = 'ไ';
                    break;
                case 0xE5:
                    CharOut = 'ๅ';
                    break;
                case 0xE6:
                    CharOut = 'ๆ';
                    break;
                case 0xE7:
                    CharOut = '็';
                    break;
                case 0xE8:
                    CharOut = '่';
                    break;
                case 0xE9:
                    CharOut = '้';
                    break;
                case 0xEA:
                    CharOut = '๊';
                    break;
                case 0xEB:
                    CharOut = '๋';
                    break;
                case 0xEC:
                    CharOut = '์';
                    break;
                case 0xED:
                    CharOut = 'ํ';
                    break;
                case 0xEE:
                    CharOut = '๎';
                    break;
                case 0xEF:
                    CharOut = '๏';
                    break;
                case 0xF0:
                    CharOut = '๐';
                    break;
                case 0xF1:
                    CharOut = '๑';
                    break;
                case 0xF2:
                    CharOut = '๒';
                    break;
                case 0xF3:
                    CharOut = '๓';
                    break;
                case 0xF4:
                    CharOut = '๔';
                    break;
                case 0xF5:
                    CharOut = '๕';
                    break;
                case 0xF6:
                    CharOut = '๖';
                    break;
                case 0xF7:
                    CharOut = '๗';
                    break;
                case 0xF8:
                    CharOut = '๘';
                    break;
                case 0xF9:
                    CharOut = '๙';
                    break;
                case 0xFA:
                    CharOut = '๚';
                    break;
                case 0xFB:
                    CharOut = '๛';
                    break;
            }
            return (CharOut);
        }

        //==========================================================================================
        //==========================================================================================
        // SUB นี้ เอาไว้ หาค่า LRC ของ Byte Array
        public byte CalculateLRC(byte[] bytes)
        {
            // XORs every byte into one value, so order does not matter and a byte appearing twice
            // cancels out. For example, {0x01, 0x03} gives 0x02, and an empty array gives 0.
            byte LRC = 0;
            for (int n = 0; n < bytes.Length; n++)
            {
                LRC ^= bytes[n];
            }
            return (LRC);
        }

        //==========================================================================================
        //==========================================================================================
        // ใช้เพิ่ม เลข Check Digit ของบาร์โค้ด จะใช้ได้เฉพาะบาร์โค้ดแบบ EAN-13 จะรับค่า สตริง 12 หลัก ส่งคืนค่า สตริง 13 หลัก
        public string FillEAN13CheckDigit(string StringIn)
        {
            // Appends the EAN-13 check digit to a 12-character string. Digits at even indexes
            // count once and those at odd indexes count three times, and the check digit brings
            // the total up to a multiple of ten. Example "123456789012": 1+3+5+7+9+1 = 26, plus 3
            // × (2+4+6+8+0+2) = 66, totals 92; 92 % 10 = 2, so the check digit is 10 - 2 = 8 and
            // the result is "1234567890128".
            int iCheckValue = 0;
            int iIn = 0;
            int iPos = 0;
            string MyStringOut = "";
            bool bloProcess = true;

            //======= เช็คความถูกต้อง ค่าที่ได้รับ ว่าเป็น สตริง 12 หลัก หรือไม่
            if (bloProcess == true)
            {
                if (StringIn.Length != 12)
                {
                    bloProcess = false;
                }
            }
            //============================================================================
            if (bloProcess == true)
            {
                // A character that Convert.ToInt32 rejects, such as a letter, throws here, and the
                // catch turns that into returning the input unchanged rather than an exception.
                try
                {
                    for (int i = 0; i < 12; i++)
                    {
                        iIn = Convert.ToInt32(StringIn[i].ToString());
                        if (i % 2 == 0)
                        {
                            iCheckValue += iIn;
                        }
                        else
                        {
                            iCheckValue += iIn * 3;
                        }
                    }
                    // A total already at a multiple of ten keeps 0 as the check digit instead of
                    // 10.
                    iPos = iCheckValue % 10;
                    if (iPos > 0)
                    {
                        iPos = 10 - iPos;
                    }
                    MyStringOut = StringIn + iPos.ToString();
                }
                catch
                {
                    bloProcess = false;
                }
            }

            // Both failure paths, a wrong length or a caught exception, end here and return the
            // input as given.
            if (bloProcess == false)
            {
                MyStringOut = StringIn;
            }
            return (MyStringOut);
        }
        //======================================================================================================================================================================
        // Function ตัดเครื่องหมาย , ออกจากสตริง เช่น ถ้าส่งค่า StringIn = "1,234.00" จะคืนค่า "1234.00"
        // Version CutComma
        //======================================================================================================================================================================
        public string CutComma(string StringIn)
        {
            // Removes every ',' and keeps all other characters in order. It walks from the end and
            // inserts each kept character at the front, so "12,345,678" gives "12345678". An empty
            // string returns an empty string.
            int i;
            string MyStringOut = "";

            for(i = StringIn.Length - 1; i >= 0; i--)
            {
                if (StringIn[i] != ',') MyStringOut = MyStringOut.Insert(0, StringIn[i] + "");
            }
            return (MyStringOut);
        }
    }
}
