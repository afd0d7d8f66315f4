/*
 * Translates UI strings. If the platform Language lookup changes the text, that result wins; under
 * Japanese the input comes back unchanged; otherwise a local table is searched, keyed by the text
 * with newlines written as <br>.
 */
using kairo.unity;
using kairo.unity.util;
using kairo.unity.ui;

namespace system {

    //翻訳文章リソースを利用するときに使うクラス
    public class KairoText {

        private static bool convertTranslateTable_ = false;
        private static readonly string[][] TRANSLATE_TABLE = {
        };


        public static string Translate(string text) {
            string translate = Language.TranslateText(text, true);
            if (translate != text) {
                return translate;
            }
            if (Language.Japanese()) {
                return text;
            }
            // On the first non-Japanese fallback, this converts the table's newlines to <br> once,
            // so stored keys match the converted lookup key.
            if (!convertTranslateTable_) {
                for (int j = 0; j < TRANSLATE_TABLE.Length; j++) {
                    for (int i = 0; i < TRANSLATE_TABLE[j].Length; i++) {
                        TRANSLATE_TABLE[j][i] = StringUtil.Replace(
                            TRANSLATE_TABLE[j][i], "\n", "<br>");
                    }
                }
                convertTranslateTable_ = true;
            }
            string key = StringUtil.Replace(text, "\n", "<br>");
            // Column 0 is the key and column 1 the result, and rows shorter than two entries are
            // skipped. Example: "A\nB" becomes key "A<br>B", and a row {"A<br>B", "X"} returns
            // "X". If nothing matches, the original text is returned.
            int index = 1;
            for (int i = 0; i < TRANSLATE_TABLE.Length; i++) {
                if (index < TRANSLATE_TABLE[i].Length
                    && TRANSLATE_TABLE[i][0].Equals(key)) {

                    return TRANSLATE_TABLE[i][index];
                }
            }
            return text;
        }

        public static string TranslateWithText(string text, string arg) {
            return StringUtil.Replace(Translate(text), arg);
        }

        public static string TranslateWithNumber(string text, int arg) {
            return StringUtil.Replace(Translate(text), java.lang.JString.ValueOf(arg));
        }
    }
}
