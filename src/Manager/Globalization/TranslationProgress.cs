/*
 * Holds a fixed table, built by a static field initializer, that pairs culture codes such as "de"
 * or "zh-TW" with five integer counts, exposed to other code through one public field.
 */
using System;

namespace Manager.Globalization {
    /// <summary>
    /// Has no constructor or methods; the table below is its only member, so reading Stats is the
    /// whole interface.
    /// </summary>
    public static class TranslationProgress {

        /// <summary>
        /// Item1 is the culture code and Item2 a five-element array. In every row the first element
        /// is 688 and the other four add up to it, e.g. "az": 0 + 439 + 114 + 135 = 688 and "be": 1
        /// + 0 + 545 + 142 = 688. The second element is 0 in every row but "be". Rows are ordered
        /// by code, with a region code like "de-CH" right after its base "de". A new row should
        /// keep five elements and that sum so positions match the other rows. The field is not
        /// readonly, so a reassignment or an edit to an inner array is seen by every reader.
        /// </summary>
        public static Tuple<string, int[]>[] Stats = new Tuple<string, int[]>[]{
            Tuple.Create("af", new[]{688, 0, 628, 0, 60}),
            Tuple.Create("ar", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("as", new[]{688, 0, 62, 626, 0}),
            Tuple.Create("az", new[]{688, 0, 439, 114, 135}),
            Tuple.Create("be", new[]{688, 1, 0, 545, 142}),
            Tuple.Create("bg", new[]{688, 0, 1, 464, 223}),
            Tuple.Create("bn", new[]{688, 0, 44, 261, 383}),
            Tuple.Create("bo", new[]{688, 0, 0, 680, 8}),
            Tuple.Create("bs", new[]{688, 0, 249, 192, 247}),
            Tuple.Create("ca", new[]{688, 0, 1, 167, 520}),
            Tuple.Create("cs", new[]{688, 0, 0, 565, 123}),
            Tuple.Create("da", new[]{688, 0, 1, 332, 355}),
            Tuple.Create("de", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("de-CH", new[]{688, 0, 6, 108, 574}),
            Tuple.Create("dv", new[]{688, 0, 29, 177, 482}),
            Tuple.Create("el", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("en-US", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("es", new[]{688, 0, 108, 81, 499}),
            Tuple.Create("et", new[]{688, 0, 682, 6, 0}),
            Tuple.Create("fa", new[]{688, 0, 103, 43, 542}),
            Tuple.Create("fi", new[]{688, 0, 95, 257, 336}),
            Tuple.Create("fr", new[]{688, 0, 6, 112, 570}),
            Tuple.Create("fy", new[]{688, 0, 0, 566, 122}),
            Tuple.Create("gl", new[]{688, 0, 0, 565, 123}),
            Tuple.Create("gu", new[]{688, 0, 58, 614, 16}),
            Tuple.Create("he", new[]{688, 0, 0, 531, 157}),
            Tuple.Create("hi", new[]{688, 0, 156, 405, 127}),
            Tuple.Create("hr", new[]{688, 0, 418, 111, 159}),
            Tuple.Create("ht", new[]{688, 0, 0, 688, 0}),
            Tuple.Create("hu", new[]{688, 0, 19, 353, 316}),
            Tuple.Create("hy", new[]{688, 0, 0, 671, 17}),
            Tuple.Create("id", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("is", new[]{688, 0, 223, 0, 465}),
            Tuple.Create("it", new[]{688, 0, 188, 434, 66}),
            Tuple.Create("ja", new[]{688, 0, 0, 640, 48}),
            Tuple.Create("ka", new[]{688, 0, 1, 572, 115}),
            Tuple.Create("kk", new[]{688, 0, 0, 633, 55}),
            Tuple.Create("km", new[]{688, 0, 0, 636, 52}),
            Tuple.Create("kn", new[]{688, 0, 0, 671, 17}),
            Tuple.Create("ko", new[]{688, 0, 1, 348, 339}),
            Tuple.Create("ku", new[]{688, 0, 100, 516, 72}),
            Tuple.Create("lt", new[]{688, 0, 277, 9, 402}),
            Tuple.Create("lv", new[]{688, 0, 0, 661, 27}),
            Tuple.Create("mk", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("ml", new[]{688, 0, 1, 553, 134}),
            Tuple.Create("mn", new[]{688, 0, 0, 437, 251}),
            Tuple.Create("mr", new[]{688, 0, 0, 688, 0}),
            Tuple.Create("ms", new[]{688, 0, 107, 207, 374}),
            Tuple.Create("mt", new[]{688, 0, 0, 671, 17}),
            Tuple.Create("my", new[]{688, 0, 4, 281, 403}),
            Tuple.Create("ne", new[]{688, 0, 0, 499, 189}),
            Tuple.Create("nl", new[]{688, 0, 125, 0, 563}),
            Tuple.Create("no", new[]{688, 0, 1, 291, 396}),
            Tuple.Create("pl", new[]{688, 0, 69, 336, 283}),
            Tuple.Create("ps", new[]{688, 0, 0, 687, 1}),
            Tuple.Create("pt", new[]{688, 0, 540, 14, 134}),
            Tuple.Create("ro", new[]{688, 0, 112, 37, 539}),
            Tuple.Create("ru", new[]{688, 0, 54, 186, 448}),
            Tuple.Create("si", new[]{688, 0, 1, 156, 531}),
            Tuple.Create("sk", new[]{688, 0, 0, 83, 605}),
            Tuple.Create("sl", new[]{688, 0, 2, 121, 565}),
            Tuple.Create("so", new[]{688, 0, 75, 551, 62}),
            Tuple.Create("sq", new[]{688, 0, 172, 0, 516}),
            Tuple.Create("sr", new[]{688, 0, 438, 0, 250}),
            Tuple.Create("sv", new[]{688, 0, 56, 53, 579}),
            Tuple.Create("sw", new[]{688, 0, 0, 649, 39}),
            Tuple.Create("ta", new[]{688, 0, 45, 157, 486}),
            Tuple.Create("te", new[]{688, 0, 5, 146, 537}),
            Tuple.Create("th", new[]{688, 0, 87, 283, 318}),
            Tuple.Create("tk", new[]{688, 0, 0, 688, 0}),
            Tuple.Create("tr", new[]{688, 0, 149, 17, 522}),
            Tuple.Create("uk", new[]{688, 0, 0, 498, 190}),
            Tuple.Create("ur", new[]{688, 0, 41, 336, 311}),
            Tuple.Create("uz", new[]{688, 0, 471, 214, 3}),
            Tuple.Create("vi", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("zh-CN", new[]{688, 0, 53, 281, 354}),
            Tuple.Create("zh-HK", new[]{688, 0, 688, 0, 0}),
            Tuple.Create("zh-TW", new[]{688, 0, 141, 370, 177}),
        };
    }
}
