namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 1D复合走势类别
    /// </summary>
    public enum ENarrow2D
    {
        /// <summary>
        /// 空项
        /// </summary>
        Null,

        /// <summary>
        /// 和尾为0
        /// </summary>
        [System.ComponentModel.Description("0")]
        HeWei_0,

        /// <summary>
        /// 和尾为1
        /// </summary>
         [System.ComponentModel.Description("1")]
        HeWei_1,

        /// <summary>
        /// 和尾为2
        /// </summary>
          [System.ComponentModel.Description("2")]
        HeWei_2,

        /// <summary>
        /// 和尾为3
        /// </summary>
           [System.ComponentModel.Description("3")]
        HeWei_3,

        /// <summary>
        /// 和尾为4
        /// </summary>
           [System.ComponentModel.Description("4")]
        HeWei_4,

        /// <summary>
        /// 和尾为5
        /// </summary>
           [System.ComponentModel.Description("5")]
        HeWei_5,

        /// <summary>
        /// 和尾为6
        /// </summary>
           [System.ComponentModel.Description("6")]
        HeWei_6,

        /// <summary>
        /// 和尾为7
        /// </summary>
           [System.ComponentModel.Description("7")]
        HeWei_7,

        /// <summary>
        /// 和尾为8
        /// </summary>
           [System.ComponentModel.Description("8")]
        HeWei_8,

        /// <summary>
        /// 和尾为9
        /// </summary>
           [System.ComponentModel.Description("9")]
        HeWei_9,


        /// <summary>
        /// 跨度1
        /// </summary>
           [System.ComponentModel.Description("1")]
        KuaDu_1,
       
        /// <summary>
        /// 跨度2
        /// </summary>
           [System.ComponentModel.Description("2")]
        KuaDu_2,
        
        /// <summary>
        /// 跨度3
        /// </summary>
           [System.ComponentModel.Description("3")]
        KuaDu_3,
        
        /// <summary>
        /// 跨度4
        /// </summary>
           [System.ComponentModel.Description("4")]
        KuaDu_4,
        
        /// <summary>
        /// 跨度5
        /// </summary>
           [System.ComponentModel.Description("5")]
        KuaDu_5,
        
        /// <summary>
        /// 跨度6
        /// </summary>
           [System.ComponentModel.Description("6")]
        KuaDu_6,
        
        /// <summary>
        /// 跨度7
        /// </summary>
           [System.ComponentModel.Description("7")]
        KuaDu_7,
        
        /// <summary>
        /// 跨度8
        /// </summary>
           [System.ComponentModel.Description("8")]
        KuaDu_8,
        
        /// <summary>
        /// 跨度9
        /// </summary>
           [System.ComponentModel.Description("9")]
        KuaDu_9,
        
        /// <summary>
        /// 跨度10
        /// </summary>
           [System.ComponentModel.Description("10")]
        KuaDu_10,

        /// <summary>
        /// 出现次数 1次
        /// </summary>
        [System.ComponentModel.Description("1")]
        Num_1,

        /// <summary>
        /// 出现次数 2次
        /// </summary>
        [System.ComponentModel.Description("2")]
        Num_2,

        /// <summary>
        /// 出现次数 3次
        /// </summary>
        [System.ComponentModel.Description("3")]
        Num_3,

        /// <summary>
        /// 出现次数 4次
        /// </summary>
        [System.ComponentModel.Description("4")]
        Num_4,

        /// <summary>
        /// 出现次数 5次
        /// </summary>
        [System.ComponentModel.Description("5")]
        Num_5,

        /// <summary>
        /// 出现次数 6次
        /// </summary>
        [System.ComponentModel.Description("6")]
        Num_6,

        /// <summary>
        /// 出现次数 7次
        /// </summary>
        [System.ComponentModel.Description("7")]
        Num_7,

        /// <summary>
        /// 出现次数 8次
        /// </summary>
        [System.ComponentModel.Description("8")]
        Num_8,

        /// <summary>
        /// 出现次数 9次
        /// </summary>
        [System.ComponentModel.Description("9")]
        Num_9,

        /// <summary>
        /// 出现次数 10次
        /// </summary>
        [System.ComponentModel.Description("10")]
        Num_10,

        /// <summary>
        /// 出现次数 11次
        /// </summary>
        [System.ComponentModel.Description("11")]
        Num_11,

        /// <summary>
        /// 出现次数 12次
        /// </summary>
        [System.ComponentModel.Description("12")]
        Num_12,

        /// <summary>
        /// 出现次数 13次
        /// </summary>
        [System.ComponentModel.Description("13")]
        Num_13,

        /// <summary>
        /// 出现次数 14次
        /// </summary>
        [System.ComponentModel.Description("14")]
        Num_14,

        /// <summary>
        /// 出现次数 15次
        /// </summary>
        [System.ComponentModel.Description("15")]
        Num_15,

        /// <summary>
        /// 出现次数 16次
        /// </summary>
        [System.ComponentModel.Description("16")]
        Num_16,

        /// <summary>
        /// 出现次数 17次
        /// </summary>
        [System.ComponentModel.Description("17")]
        Num_17,

        /// <summary>
        /// 出现次数 18次
        /// </summary>
        [System.ComponentModel.Description("18")]
        Num_18,

        /// <summary>
        /// 出现次数 19次
        /// </summary>
        [System.ComponentModel.Description("19")]
        Num_19,

        /// <summary>
        /// 出现次数 20次
        /// </summary>
        [System.ComponentModel.Description("20")]
        Num_20,

        /// <summary>
        /// 出现次数 21次
        /// </summary>
        [System.ComponentModel.Description("21")]
        Num_21,

        /// <summary>
        /// 不连连号
        /// </summary>
        [System.ComponentModel.Description("不连")]
        LianHao_L0,

        /// <summary>
        /// 连号
        /// </summary>
        [System.ComponentModel.Description("连号")]
        LianHao_L2,

        /// <summary>
        /// 标记 123 上山号
        /// </summary>
        [System.ComponentModel.Description("上山号")]
        XinTai_123,

        /// <summary>
        /// 标记 321 下山号
        /// </summary>
        [System.ComponentModel.Description("下山号")]
        XinTai_321,

         /// <summary>
        ///  大大
        /// </summary>
        [System.ComponentModel.Description("大大")]
        DaXiao_11,

          /// <summary>
          ///  大小
          /// </summary>
        [System.ComponentModel.Description("大小")]
        DaXiao_10,

          /// <summary>
          ///  小大
          /// </summary>
        [System.ComponentModel.Description("小大")]
        DaXiao_01,

          /// <summary>
          ///  小小
          /// </summary>
        [System.ComponentModel.Description("小小")]
        DaXiao_00,

        /// <summary>
        ///  奇奇
        /// </summary>
        [System.ComponentModel.Description("奇奇")]
        JiOu_11,

          /// <summary>
          ///  奇偶
          /// </summary>
        [System.ComponentModel.Description("奇偶")]
        JiOu_10,

          /// <summary>
          ///  偶奇
          /// </summary>
        [System.ComponentModel.Description("偶奇")]
        JiOu_01,

          /// <summary>
          ///  偶偶
          /// </summary>
        [System.ComponentModel.Description("偶偶")]
        JiOu_00,

         /// <summary>
         ///  质质
         /// </summary>
        [System.ComponentModel.Description("质质")]
        ZhiHe_11,

          /// <summary>
          ///  质合
          /// </summary>
        [System.ComponentModel.Description("质合")]
        ZhiHe_10,

          /// <summary>
          ///  合质
          /// </summary>
        [System.ComponentModel.Description("合质")]
        ZhiHe_01,

          /// <summary>
          ///  合合
          /// </summary>
        [System.ComponentModel.Description("合合")]
        ZhiHe_00,

        /// <summary>
        ///  00
        /// </summary>
        [System.ComponentModel.Description("00")]
        LouSou_00,

        /// <summary>
        ///  01
        /// </summary>
        [System.ComponentModel.Description("01")]
        LouSou_01,

        /// <summary>
        ///  02
        /// </summary>
        [System.ComponentModel.Description("02")]
        LouSou_02,

        /// <summary>
        ///  11
        /// </summary>
        [System.ComponentModel.Description("11")]
        LouSou_11,

        /// <summary>
        ///  10
        /// </summary>
        [System.ComponentModel.Description("10")]
        LouSou_10,

        /// <summary>
        ///  12
        /// </summary>
        [System.ComponentModel.Description("12")]
        LouSou_12,

        /// <summary>
        ///  22
        /// </summary>
        [System.ComponentModel.Description("22")]
        LouSou_22,

        /// <summary>
        ///  20
        /// </summary>
        [System.ComponentModel.Description("20")]
        LouSou_20,

        /// <summary>
        ///  21
        /// </summary>
        [System.ComponentModel.Description("21")]
        LouSou_21,

        /// <summary>
        ///  大大
        /// </summary>
        [System.ComponentModel.Description("大大")]
        DaZhongXiao_22,

        /// <summary>
        ///  大中
        /// </summary>
        [System.ComponentModel.Description("大中")]
        DaZhongXiao_21,

        /// <summary>
        ///  大小
        /// </summary>
        [System.ComponentModel.Description("大小")]
        DaZhongXiao_20,

        /// <summary>
        ///  中中
        /// </summary>
        [System.ComponentModel.Description("中中")]
        DaZhongXiao_11,

        /// <summary>
        ///  中大
        /// </summary>
        [System.ComponentModel.Description("中大")]
        DaZhongXiao_12,

        /// <summary>
        ///  中小
        /// </summary>
        [System.ComponentModel.Description("中小")]
        DaZhongXiao_10,

        /// <summary>
        ///  小小
        /// </summary>
        [System.ComponentModel.Description("小小")]
        DaZhongXiao_00,

        /// <summary>
        ///  小中
        /// </summary>
        [System.ComponentModel.Description("小中")]
        DaZhongXiao_01,

        /// <summary>
        ///  小大
        /// </summary>
        [System.ComponentModel.Description("小大")]
        DaZhongXiao_02
    }
}
