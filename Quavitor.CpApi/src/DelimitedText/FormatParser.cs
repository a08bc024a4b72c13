/*
 * Turns free text into rows of two-digit numbers, and cuts a separator-free string into
 * fixed-width pieces. ParseFormats splits the text into lines and keeps only lines with exactly b
 * distinct two-digit values from 1 to 11. It zero-pads those values and returns the rows
 * deduplicated and sorted. ChunkText removes separators, slices the rest into cutLen-character
 * pieces and joins every cutColumns pieces with cutSign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DelimitedText
{
    class FormatParser
    {
        internal static List<string[]> ParseFormats(object a, int b) {
            List<string[]> i = new List<string[]>();
            // A null or empty input returns an empty list.
            if(!string.IsNullOrEmpty((string)a)) {
                char[] charList;
                char[] lineSeparators;
                string[] valueSpliteBuf;
                List<string> codeList;
                
                //格式化并提取校验位值
                // Every non-digit character (comma, space, CR, ...) separates the numbers of a row.
                charList = Regex.Replace((string)a, @"[0-9]", "").Distinct().ToArray();
                // Rows end at newline characters or ';'.
                lineSeparators = Environment.NewLine.ToArray().Concat(new char[] { ';' }).ToArray();
                valueSpliteBuf = ((string)a).Split(lineSeparators);
                codeList = valueSpliteBuf.Where(e => { return string.IsNullOrEmpty(e) == false; }).ToList();

                //获取候选码数组并分组扩增
                i =  codeList.Select(e => {
                    // Tokens that are not exactly two characters long are dropped, so for "01 05 7
                    // 11" the 7 is ignored and the values are 1, 5 and 11.
                    return new { name = e, checkCodes = e.Split(charList).Where(j => { return string.IsNullOrEmpty(j) == false && j.Length == 2; }).Select(j => { return int.Parse(j); }).Distinct() };
                })
                .Where(e => { return e.checkCodes.Count() == b && e.checkCodes.Count(j=> { return j >= 1 && j <= 11; }) == b;
                }).Select(e=> { return e.checkCodes.Select(j => { return j.ToString().PadLeft(2, '0'); }).ToArray();
                }).ToList();

                //角标整理
                codeList = i.Select(e => { return string.Join(",", e); }).Distinct().ToList();
                // Padding keeps rows such as "01,05" ahead of "02,03".
                codeList.Sort();
                i = codeList.Select(e => { return e.Split(','); }).ToList();
            }
            return i;
        }

        internal static List<string> ChunkText(object a,int cutLen,int cutColumns,object cutSign) {
            List<string> o = new List<string>();

            a = Regex.Replace((string)a, @",|;|\r|\n", "");
            List<string> codeBuf = new List<string>();
            // For a 10-character string with cutLen 3, integer division gives 3 pieces and drops
            // the last character. With cutColumns 2, the third piece never fills a row and is
            // lost.
            for (int i = 0; i < ((string)a).Length / cutLen; i++) {
                codeBuf.Add(((string)a).Substring(i * cutLen, cutLen));
                if (codeBuf.Count == cutColumns) {
                    o.Add( string.Join((string)cutSign,codeBuf));
                    codeBuf.Clear();

                }
            }
            a = null;
            // Duplicate rows are removed and first-seen order is kept.
            return o.Distinct().ToList();
        }
    }
}
