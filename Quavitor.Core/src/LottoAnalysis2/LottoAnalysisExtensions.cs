/*
 * Turns lists of CLottDataItem draws into narrower views. Chosen number positions are copied into
 * new items, issue strings can be cut to their trailing characters, and draws can be paired with
 * their chosen numbers as CLottAnalyData records. The list methods build fresh lists without
 * changing the input items. They catch exceptions and return what was built so far, or an empty
 * list. Other methods read attributes on EChoiceItemList and ELotteryType members through
 * reflection, and route casts, splits and parses through small stateless helpers at the end of the
 * class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using System.Reflection;

namespace LottoAnalysis2 {

    internal static class
    LottoAnalysisExtensions {

        /// <summary>
        /// Builds one new item per draw whose LottNumb holds only the entries at the given indexes,
        /// in the order of positions. For example, positions [0, 2] over LottNumb [3, 7, 9] gives
        /// [3, 9]. LottIssue and OpenTime are copied unchanged.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static List<CLottDataItem> ProjectNumbersByPosition (
            this List<CLottDataItem> lottData,
            List<Int32> positions ) {

            List<CLottDataItem> result = new List<CLottDataItem> ();

            try

            {
                for ( Int32 i = 0; i < lottData.Count; i++ ) {

                    // A position outside LottNumb throws here. The catch then returns only the
                    // items finished before that draw.
                    var lottNumb = positions.Select ( j => lottData [ i ].LottNumb [ j ] ).ToList ();
                    result.Add ( new CLottDataItem { LottIssue = lottData [ i ].LottIssue, LottNumb = lottNumb, OpenTime = lottData [ i ].OpenTime } );
                }

                return result;
            }

            catch ( Exception ) {

                return result;
            }
        }

        /// <summary>
        /// Works like ProjectNumbersByPosition, but each new item also keeps only the last
        /// issueLength characters of LottIssue.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static List<CLottDataItem> ProjectPositionsAndTrimIssue (
            this List<CLottDataItem> lottData,
            List<Int32> positions,
            Int32 issueLength ) {

            List<CLottDataItem> result = new List<CLottDataItem> ();

            try {

                String issue = String.Empty;

                for ( Int32 k = 0; k < lottData.Count; k++ ) {

                    var lottNumb = positions.Select ( j => lottData [ k ].LottNumb [ j ] ).ToList ();
                    // With issue "2024001" and issueLength 3, Substring starts at 7 - 3 = 4 and
                    // yields "001". Issues shorter than issueLength are kept whole instead of
                    // throwing.
                    issue = lottData [ k ].LottIssue.Length >= issueLength ? lottData [ k ].LottIssue.Substring ( lottData [ k ].LottIssue.Length - issueLength, issueLength ) : lottData [ k ].LottIssue;
                    result.Add ( new CLottDataItem { LottIssue = issue, LottNumb = lottNumb, OpenTime = lottData [ k ].OpenTime } );
                }

                return result;
            }

            catch ( Exception ) {

                // Returns the partial list built before the failing draw.
                return result;
            }
        }

        /// <summary>
        /// Pairs each draw with its chosen-position numbers. The full issue and the original
        /// LottNumb list are kept as Source fields, and LottIssue is cut to its last four
        /// characters.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static List<CLottAnalyData> ToAnalysisRecords (
            this List<CLottDataItem> lottData,
            List<Int32> positions ) {

            try {

                // Any issue shorter than four characters makes Substring throw. Because the whole
                // query is built in one expression, a single such draw leaves the caller with the
                // empty list from the catch.
                var analyData = lottData.Select ( item => new { lottData = item,

                positionNumbs = positions.Select ( i => item.LottNumb [ i ] ).ToList () } ).

                Select ( pair => new CLottAnalyData { SourceLottIssue = pair.lottData.LottIssue, LottIssue = pair.lottData.LottIssue.Substring ( pair.lottData.LottIssue.Length - 4, 4 ), SourceLottNumb = pair.lottData.LottNumb, AnalyLottNumb = pair.positionNumbs } ).ToList ();

                return analyData;
            }

            catch ( Exception ) {

                return new List<CLottAnalyData> ();
            }
        }

        /// <summary>
        /// Removes every match of a resource-supplied pattern, keeps the trailing length
        /// characters, and parses them as an integer. Any failure, including non-digit text, gives
        /// -1.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Int32 ParseTrailingInt ( this object value, Int32 length ) {

            try {

                value = RegexReplace ( value, StringResources.ResourceStrings.GetString ( 690 ), "" );

                // If the text left after replacement is "2024105" and length is 3, this yields
                // "105", which parses to 105.
                value = value.TakeLastChars ( length );

                return ParseInteger ( value );
            }

            catch ( Exception ) {

                return -1;
            }
        }

        /// <summary>
        /// Skips the first (string length - length) characters. For example, "20240517" with length
        /// 4 skips 4 and returns "0517".
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static String TakeLastChars ( this object value, Int32 length ) {

            try {

                // When length is at least the string length, the skip count is zero or negative,
                // so Skip drops nothing and the whole string comes back.
                return String.Concat<Char> ( ( (IEnumerable<Char>) value ).Skip ( GetStringLength ( value ) - length ) );
            }

            catch ( Exception ) {

                // A null value fails in GetStringLength and falls through to here, returning null.
                return (String) value;
            }
        }

        /// <summary>
        /// 选号类别的默认设置: AnalyDefaultSetUp 特性 "MaxCount_CodeCount_PlanCycle"
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static SAnalyTypeDefaultSetUp GetDefaultSetUp ( EChoiceItemList type ) {

            Object attributes = GetCustomAttributesOf ( typeof ( EChoiceItemList ).GetField ( type.ToString () ), typeof ( AnalyDefaultSetUpAttribute ), false );
            // The attribute text has the form "MaxCount_CodeCount_PlanCycle". "10_5_3" splits into
            // MaxCount 10, CodeCount 5 and PlanCycle 3. Nothing is caught, so text with fewer than
            // three parts or with non-numeric parts throws to the caller.
            String [] values = (String []) SplitString ( GetDefaultSetUp ( ( (Object []) attributes ) [ 0 ] ), new Char [] { '_' } );
            return new SAnalyTypeDefaultSetUp { MaxCount = ParseInteger ( values [ 0 ] ), CodeCount = ParseInteger ( values [ 1 ] ), PlanCycle = ParseInteger ( values [ 2 ] ) };
        }

        /// <summary>
        /// 彩种的版本号 (Version 特性)
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetLotteryVersion ( ELotteryType type ) {

            Object attributes = GetCustomAttributesOf ( typeof ( ELotteryType ).GetField ( type.ToString () ), typeof ( VersionAttribute ), false );
            // Element 0 is read without a length check, so the member must carry a
            // VersionAttribute.
            return GetVersionValue ( ( (Object []) attributes ) [ 0 ] );
        }

        /// <summary>
        /// 由 Guid 特性找彩种; 没有相同 Guid 的彩种时为 Null
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static ELotteryType GuidToLotteryType ( String guid ) {

            // Members are checked in declaration order, and the first one whose Guid equals the
            // argument exactly wins. Each member visited must have a GuidAttribute, or indexing
            // element 0 throws.
            foreach ( String name in (String []) GetEnumNames ( typeof ( ELotteryType ) ) ) {

                Object attributes = GetCustomAttributesOf ( typeof ( ELotteryType ).GetField ( name ), typeof ( GuidAttribute ), false );
                if ( StringEquals ( GetGuidValue ( ( (Object []) attributes ) [ 0 ] ), guid ) )
                    return (ELotteryType) ParseEnum ( typeof ( ELotteryType ), name );
            }

            // Reached only when no member matched, including when guid is null.
            return ELotteryType.Null;
        }

        /// <summary>
        /// 枚举成员的提示文字 (TipMessage 特性); 没有该特性时为成员名
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetValue ( Enum value ) {

            // The field is found by the value's name, so the lookup works only for values that map
            // to a single named member.
            Object [] attributes = (Object []) GetCustomAttributesOf ( value.GetType ().GetField ( value.ToString () ), typeof ( TipMessageAttribute ), false );
            return attributes.Length > 0 ? GetTipMessage ( attributes [ 0 ] ) : value.ToString ();
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Type GetRuntimeType ( Object value ) {

            return value.GetType ();
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Int32 GetMetadataToken ( Object member ) {

            return ( (MemberInfo) member ).MetadataToken;
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Type GetTypeFromHandle ( RuntimeTypeHandle handle ) {

            return Type.GetTypeFromHandle ( handle );
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetCustomAttributesOf ( Object member, Type attributeType, Boolean inherit ) {

            return ( (MemberInfo) member ).GetCustomAttributes ( attributeType, inherit );
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetVersionValue ( Object attribute ) {

            return ( (VersionAttribute) attribute ).Version;
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetTipMessage ( Object attribute ) {

            return ( (TipMessageAttribute) attribute ).TipMessage;
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetEnumNames ( Type enumType ) {

            return Enum.GetNames ( enumType );
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object ParseEnum ( Type enumType, Object value ) {

            return Enum.Parse ( enumType, (String) value );
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetGuidValue ( Object attribute ) {

            return ( (GuidAttribute) attribute ).Guid;
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Boolean StringEquals ( Object value, Object other ) {

            return ( (String) value ).Equals ( (String) other );
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object GetDefaultSetUp ( Object attribute ) {

            return ( (AnalyDefaultSetUpAttribute) attribute ).AnalyDefaultSetUp;
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object SplitString ( Object value, Object separators ) {

            return ( (String) value ).Split ( (Char []) separators );
        }

        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Int32 GetListCount ( Object list ) {

            return ( (List<int>) list ).Count;
        }

        /// <summary>
        /// Replaces every match of pattern in input with replacement. Each argument must be a
        /// string.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Object RegexReplace ( Object input, Object pattern, Object replacement ) {

            return System.Text.RegularExpressions.Regex.Replace ( (String) input, (String) pattern, (String) replacement );
        }

        /// <summary>
        /// Throws if value is null. TakeLastChars relies on that to reach its fallback.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Int32 GetStringLength ( Object value ) {

            return ( (String) value ).Length;
        }

        /// <summary>
        /// Uses Int32.Parse, so empty, signed-overflow or non-numeric text throws instead of
        /// returning a default.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        internal static Int32 ParseInteger ( Object value ) {

            return Int32.Parse ( (String) value );
        }
    }
}
