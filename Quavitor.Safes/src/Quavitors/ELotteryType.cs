/*
 * Defines the supported lottery kinds as integer-backed enum members. Each member also carries
 * three attributes: a display description, a version string and a GUID string. Code can read these
 * from an enum value through reflection.
 */
using System.ComponentModel;
using Quavitor.Bases;

namespace Quavitor.Safes.Quavitors
{
    public enum ELotteryType
    {
        /// <summary>
        /// Null has the value 0, which is the default for any ELotteryType variable or field that
        /// is never assigned. Unlike every other member, its Version and Guid arguments are left
        /// empty.
        /// </summary>
        [Description("彩票助赢软件"), Version(""), Guid("")]
        Null = 0,

        /// <summary>
        /// Every member is given an explicit number, running from 1 to 22. Reordering members
        /// therefore does not change their integer values. Each member has its own distinct GUID
        /// string.
        /// </summary>
        [Description("助赢重庆时时彩"), Version("2.0.0.51218"), Guid("088E6E12-E396-4F11-9CC7-6956A730A88C")]
        cqssc = 1,

        [Description("助赢江西时时彩"), Version("2.0.0.51218"), Guid("1F116FFA-5E2E-4258-995F-9BEDB693B6A0")]
        jxssc = 2,

        [Description("助赢天津时时彩"), Version("2.0.0.51218"), Guid("19A86BAC-C123-43F5-868C-D5A517488C62")]
        tjssc = 3,

        [Description("助赢新疆时时彩"), Version("2.0.0.51218"), Guid("AFAAD121-B656-4910-91D1-27AE16E46CC7")]
        xjssc = 4,

        [Description("助赢体彩排列五"), Version("2.0.0.51218"), Guid("DD507564-71D4-4599-9827-94565A585207")]
        pl5 = 5,

        [Description("助赢体彩排列三"), Version("0.0.0.0"), Guid("9BB873E3-B999-4593-B146-496145B87163")]
        pl3 = 6,

        [Description("助赢福彩3D"), Version("0.0.0.0"), Guid("8B422504-FDD9-407C-9A1A-B3177781EC47")]
        fc3d = 7,

        [Description("助赢上海时时乐"), Version("0.0.0.0"), Guid("A9D751D9-4EC5-4F86-823E-C91F92BC69D8")]
        shssl = 8,

        [Description("助赢安徽快三"), Version("0.0.0.0"), Guid("6F3C16ED-1F40-4736-9F0B-734611E4CFE6")]
        ahk3 = 9,

        [Description("助赢吉林快三"), Version("0.0.0.0"), Guid("35F6F4B6-478E-4F14-B2D2-620E14139EF0")]
        jlk3 = 10,

        [Description("助赢江苏快三"), Version("0.0.0.0"), Guid("21283964-B0B5-49AD-A51A-5AD7E5F6C49A")]
        jsk3 = 11,

        [Description("助赢广西快三"), Version("0.0.0.0"), Guid("DE616222-20AF-4B6C-B293-B854C526C250")]
        gxk3 = 12,

        /// <summary>
        /// These three members share version 3.0.0.60708, the highest in the enum.
        /// </summary>
        [Description("助赢广东11选5"), Version("3.0.0.60708"), Guid("559FD3E4-21E8-4741-9103-4EF24FA0F4E6")]
        gd11x5 = 13,

        [Description("助赢江西11选5"), Version("3.0.0.60708"), Guid("70447FED-D0EF-4E27-980C-565CBD15FCA3")]
        jx11x5 = 14,

        [Description("助赢山东11选5"), Version("3.0.0.60708"), Guid("83D27AD9-13BC-4E74-9ADB-F06B587BCA8B")]
        sd11x5 = 15,

        [Description("助赢重庆快乐十分"), Version("0.0.0.0"),  Guid("3AD0F395-5FBF-4E0D-B4A0-2F241E48D490")]
        cqklsf = 16,

        [Description("助赢广东快乐十分"), Version("0.0.0.0"), Guid("311DDFB5-5E1F-421F-AD2E-6AD9E5AC1ED8")]
        gdklsf = 17,

        [Description("助赢广西快乐十分"), Version("0.0.0.0"), Guid("5F89CDA3-E731-4700-B586-CF86D00A8C12")]
        gxklsf = 18,

        [Description("助赢天津快乐十分"), Version("0.0.0.0"), Guid("2A6F9FBF-D0BE-40A5-AA25-150FA0D7FBCB")]
        tjklsf = 19,

        [Description("助赢北京PK拾"), Version("2.0.0.60218"), Guid("073D5053-F032-4580-B127-97D030B2191E")]
        bjpk10 = 20,

        [Description("助赢吃单统计器"), Version("0.0.0.0"), Guid("6D38D6D4-73E6-41FE-B395-F7A3AD5C4978")]
        xglhc = 21,
        
        /// <summary>
        /// The trailing comma after the last member is legal C#. It lets a new member be appended
        /// without editing this line.
        /// </summary>
        [Description("助赢预测统计器"), Version("0.0.0.0"), Guid("442E17D3-B9C7-4986-84B2-064AF12A73FB")]
        xglhctj = 22,
    }
}
