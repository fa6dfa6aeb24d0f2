/*
 * Builds a fixed lookup table that maps lowercase English GLP keyword phrases to collections of
 * the same phrase written in other languages and scripts. The constructor creates the dictionary
 * and fills it in one pass through a private routine that clears it and then adds each entry in
 * turn. Nothing in this class changes the table after construction. Other code reads it through
 * the TranslationsDictionary property, which hands out the live Dictionary object rather than a
 * copy or read-only view. Key lookups use the Dictionary's default string comparison, which is
 * ordinal and case-sensitive.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Modules.Glp.Domain;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Each instance owns its own table, because the constructor allocates a new Dictionary and
    /// PopulateDictionary allocates a new List and a new collection object for every entry. Two
    /// instances never share entry objects, and a change made through one instance's property is
    /// not seen through another. The content is entirely hard-coded here, so adding a keyword or a
    /// language means editing PopulateDictionary and rebuilding.
    /// </summary>
    public class GlpKeywordTranslationsDictionaryService : IGlpKeywordTranslationsDictionaryService
    {
        #region Public Properties

        /// <summary>
        /// The private setter stops outside code from replacing the dictionary, but the getter
        /// returns the Dictionary itself, so any caller can Add, Remove or overwrite entries, and
        /// every other holder of this instance sees the result. A read through the indexer with a
        /// key that isn't present throws KeyNotFoundException, while TryGetValue returns false
        /// instead. A null key throws ArgumentNullException in both cases. The keys are the exact
        /// lowercase English phrases passed to Add below.
        /// </summary>
        public Dictionary<string, IGlpKeywordTranslationsCollection> TranslationsDictionary { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The two steps must stay in this order. PopulateDictionary calls Clear and Add on the
        /// property, so calling it before the assignment would dereference null and throw. Any
        /// exception raised while the entries are added, such as a key added twice, propagates out
        /// of the constructor and no instance is created.
        /// </summary>
        public GlpKeywordTranslationsDictionaryService()
        {
            // No comparer is passed, so the keys use the default ordinal, case-sensitive comparer.
            // For example, "zero" is found, but "Zero" or "zero " (with a trailing space) is not.
            // No capacity is given either, so the dictionary resizes as the entries are added.
            TranslationsDictionary = new Dictionary<string, IGlpKeywordTranslationsCollection>();
            // When this returns, the table holds all thirty-six keyword entries that
            // PopulateDictionary adds.
            PopulateDictionary();
        }

        #endregion

        /// <summary>
        /// Adds one entry per keyword. The key is a lowercase English phrase, and the value is a
        /// new GlpKeywordTranslationsCollection wrapping a new list of strings. In every entry
        /// except "sensor", the first string in the list equals the key exactly. The lists vary in
        /// length from one to eleven items, and their language order is not the same in every list.
        /// Code that reads an item by position therefore cannot assume a fixed language at a fixed
        /// index. Dictionary.Add throws on a duplicate key, so every key here must differ ordinally
        /// from all the others.
        /// </summary>
        private void PopulateDictionary()
        {
            // On the first and only call from the constructor, the dictionary is already empty, so
            // this has no effect then. It means a second call would rebuild the table from scratch
            // instead of throwing ArgumentException at the first Add because "zero" is already
            // present.
            TranslationsDictionary.Clear();
            // This list has six items, and it mixes lowercase and capitalized forms: "zero" and
            // "Null" next to "Zéro" and "Cero". The strings are passed in exactly as written. Any
            // case-insensitive matching has to be done by whatever compares against them, because
            // the dictionary's own comparer only governs the keys.
            TranslationsDictionary.Add("zero", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                        {
                                                                                            "zero",
                                                                                            "零",
                                                                                            "Zéro",
                                                                                            "Null",
                                                                                            "ゼロ",
                                                                                            "Cero"
                                                                                        }));
            // Here the first item is "Sensor" while the key is "sensor". Under the dictionary's
            // ordinal comparison these are different strings, so looking up "Sensor" as a key
            // fails even though it is the first translation listed. The list has six items, one
            // fewer than most of the later entries.
            TranslationsDictionary.Add("sensor", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                          {
                                                                                              "Sensor",
                                                                                              "傳感器",
                                                                                              "传感器",
                                                                                              "Capteur",
                                                                                              "Sensore",
                                                                                              "センサ"
                                                                                          }));
            // This list has nine items. The key "calibrate" is also the leading word of the
            // separate key "calibrate status". An exact-key lookup never confuses the two, because
            // each is its own dictionary entry with its own collection.
            TranslationsDictionary.Add("calibrate", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                             {
                                                                                                 "calibrate",
                                                                                                 "校準",
                                                                                                 "校准",
                                                                                                 "Etalonnage",
                                                                                                 "Kalibrieren",
                                                                                                 "Calibrazione",
                                                                                                 "較正実行",
                                                                                                 "Kalibrer",
                                                                                                 "Calibrar"
                                                                                             }));
            // This list has ten items, and "時間" appears twice, at the second and seventh
            // positions. The list is therefore not a set of distinct strings. Code that counts
            // items or reads them by position sees both copies.
            TranslationsDictionary.Add("time", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                        {
                                                                                            "time",
                                                                                            "時間",
                                                                                            "时间",
                                                                                            "Heure",
                                                                                            "Uhrzeit",
                                                                                            "Ora",
                                                                                            "時間",
                                                                                            "Klokkeslett",
                                                                                            "Tempo",
                                                                                            "Hora"
                                                                                        }));
            // This list has ten items. "Sw 版" appears twice in a row, so only nine distinct
            // strings are present. The key contains a space, and the lookup must supply it
            // exactly: "swversion" or "sw  version" with two spaces does not match.
            TranslationsDictionary.Add("sw version", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                              {
                                                                                                  "sw version",
                                                                                                  "Sw 版",
                                                                                                  "Sw 版",
                                                                                                  "Version du logiciel",
                                                                                                  "Sw-Version",
                                                                                                  "Versione del software",
                                                                                                  "Swバージョン",
                                                                                                  "Programversjon",
                                                                                                  "Versão de Software",
                                                                                                  "Versión de software"
                                                                                              }));
            // This list has nine items, and two strings repeat: "日期" twice and "Data" twice. That
            // leaves seven distinct values. The item count and order differ from neighbouring
            // entries such as "time" and "calibrate status", so the nth item is not the same
            // language across lists.
            TranslationsDictionary.Add("date", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                        {
                                                                                            "date",
                                                                                            "日期",
                                                                                            "日期",
                                                                                            "Datum",
                                                                                            "Data",
                                                                                            "日付",
                                                                                            "Dato",
                                                                                            "Data",
                                                                                            "Fecha"
                                                                                        }));
            // This list has ten items with no repeats. It is a separate key from "calibrate", even
            // though it begins with that key followed by a space. Looking up "calibrate" returns
            // the nine-item list added above, never this one.
            TranslationsDictionary.Add("calibrate status", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                    {
                                                                                                        "calibrate status",
                                                                                                        "校準狀態",
                                                                                                        "校准状态",
                                                                                                        "Etat de l'étalonnage",
                                                                                                        "Kalibrierungsstatus",
                                                                                                        "Stato calibrazione",
                                                                                                        "較正ステータス",
                                                                                                        "Kalibreringsstatus",
                                                                                                        "Estado de calibragem",
                                                                                                        "Estado de calibración"
                                                                                                    }));
            // This list has ten items. Several items embed the ASCII letters "ID" inside non-Latin
            // text, separated by a space, as in "用戶 ID". Exact string comparisons against these
            // items must keep that space and the uppercase letters.
            TranslationsDictionary.Add("user id", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                           {
                                                                                               "user id",
                                                                                               "用戶 ID",
                                                                                               "用户 ID",
                                                                                               "Identité utilisateur",
                                                                                               "Benutzer-ID",
                                                                                               "Identificativo operatore",
                                                                                               "ユーザID",
                                                                                               "Bruker-ID",
                                                                                               "ID de Utilizador",
                                                                                               "ID de usuario"
                                                                                           }));
            // This list has ten items. The key "cal value" is also the tail of the keys "pre cal
            // value" and "post cal value" further down. Each of the three is a distinct dictionary
            // key with its own translations, so an exact lookup of one never returns another's
            // list.
            TranslationsDictionary.Add("cal value", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                             {
                                                                                                 "cal value",
                                                                                                 "校準值",
                                                                                                 "校准值",
                                                                                                 "Valeur de l'étalonnage",
                                                                                                 "Kal.-Wert",
                                                                                                 "Valore di calibrazione",
                                                                                                 "較正値",
                                                                                                 "Kalibreringsverdi",
                                                                                                 "Valor de calibragem",
                                                                                                 "Valor de cal"
                                                                                             }));
            // This list has ten items but only seven distinct strings: "方法" appears three times
            // and "Método" twice. A consumer that turns the list into a set, or that maps
            // positions to languages, should expect those repeats.
            TranslationsDictionary.Add("method", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                          {
                                                                                              "method",
                                                                                              "方法",
                                                                                              "方法",
                                                                                              "Méthode",
                                                                                              "Methode",
                                                                                              "Metodo",
                                                                                              "方法",
                                                                                              "Metode",
                                                                                              "Método",
                                                                                              "Método"
                                                                                          }));
            // This list has ten items. The key includes "#1", and every item carries the digit 1.
            // The entry that follows is identical in structure, with 2 in place of 1 throughout.
            // The two are separate keys, so a lookup must include the exact number and the "#"
            // sign as written.
            TranslationsDictionary.Add("user field #1", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                 {
                                                                                                     "user field #1",
                                                                                                     "用戶字段 1",
                                                                                                     "用户字段 1",
                                                                                                     "Champ utilisateur 1",
                                                                                                     "Benutzerfeld 1",
                                                                                                     "Utilizzatore 1",
                                                                                                     "ユーザ･フィールド#1",
                                                                                                     "Brukerfelt nr. 1",
                                                                                                     "Utilizador 1",
                                                                                                     "Campo de usu #1"
                                                                                                 }));
            // This entry mirrors "user field #1" item for item, differing only in the digit. For
            // example, "Benutzerfeld 1" there corresponds to "Benutzerfeld 2" here. The two
            // entries must stay in step if either is edited.
            TranslationsDictionary.Add("user field #2", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                 {
                                                                                                     "user field #2",
                                                                                                     "用戶字段 2",
                                                                                                     "用户字段 2",
                                                                                                     "Champ utilisateur 2",
                                                                                                     "Benutzerfeld 2",
                                                                                                     "Utilizzatore 2",
                                                                                                     "ユーザ･フィールド#2",
                                                                                                     "Brukerfelt nr. 2",
                                                                                                     "Utilizador 2",
                                                                                                     "Campo de usu #2"
                                                                                                 }));
            // This list has ten items but only six distinct strings. "温度" appears twice,
            // "Temperatur" twice and "Temperatura" three times. As elsewhere, the list is passed
            // in as written, with its repeats left in place.
            TranslationsDictionary.Add("temperature", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                               {
                                                                                                   "temperature",
                                                                                                   "溫度",
                                                                                                   "温度",
                                                                                                   "Température",
                                                                                                   "Temperatur",
                                                                                                   "Temperatura",
                                                                                                   "温度",
                                                                                                   "Temperatur",
                                                                                                   "Temperatura",
                                                                                                   "Temperatura"
                                                                                               }));
            // This key ends in "!", and the next entry is the same phrase without it. Under
            // ordinal comparison they are two different keys. The items here mix fullwidth "！" in
            // the Chinese forms with ASCII "!" elsewhere. Two items, the Italian and Portuguese
            // phrases, carry no exclamation mark at all, so those two strings appear identically
            // under both keys.
            TranslationsDictionary.Add("default cal restored!", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                         {
                                                                                                             "default cal restored!",
                                                                                                             "預設校準已恢復！",
                                                                                                             "默认校准已恢复！",
                                                                                                             "Etalonnage par défaut restauré!",
                                                                                                             "Standard-Kal. wiederhergestellt!",
                                                                                                             "Calibrazione predefinita reimpostata",
                                                                                                             "デフォルトの較正が復元されました!",
                                                                                                             "Standard kalibrering gjenopprettet!",
                                                                                                             "Calibragem predefinida restaurada",
                                                                                                             "¡Cal predeterminada restablecida!"
                                                                                                         }));
            // This list is the unpunctuated counterpart of the previous entry, with ten items.
            // Apart from the two items that were already unpunctuated there, each item matches its
            // counterpart with the trailing exclamation mark removed. A lookup with or without "!"
            // therefore finds an entry either way, but only with the exact punctuation of the key.
            TranslationsDictionary.Add("default cal restored", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                        {
                                                                                                            "default cal restored",
                                                                                                            "預設校準已恢復",
                                                                                                            "默认校准已恢复",
                                                                                                            "Etalonnage par défaut restauré",
                                                                                                            "Standard-Kal. wiederhergestellt",
                                                                                                            "Calibrazione predefinita reimpostata",
                                                                                                            "デフォルトの較正が復元されました",
                                                                                                            "Standard kalibrering gjenopprettet",
                                                                                                            "Calibragem predefinida restaurada",
                                                                                                            "Cal predeterminada restablecida"
                                                                                                        }));
            // Only the exclamation-mark form of this phrase is a key: there is no entry for
            // "calibration aborted" without "!". The items handle punctuation differently, ranging
            // from "Etalonnage abandonné !" with a space before the mark, to fullwidth "！", to no
            // mark at all in the Italian and Norwegian items.
            TranslationsDictionary.Add("calibration aborted!", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                        {
                                                                                                            "calibration aborted!",
                                                                                                            "校準已終止！",
                                                                                                            "校准已终止！",
                                                                                                            "Etalonnage abandonné !",
                                                                                                            "Kalibrierung abgebrochen!",
                                                                                                            "Calibrazione interrotta",
                                                                                                            "較正が中断されました!",
                                                                                                            "Kalibrering avbrutt",
                                                                                                            "Calibragem cancelada!",
                                                                                                            "¡Calibración anulada!"
                                                                                                        }));
            // This list has eleven items. The first ten follow the usual ten-item layout, and an
            // extra single word "calibrado" is appended at the end. Apart from the key itself, the
            // other items are full phrases with their own punctuation rather than the single word
            // the key shows.
            TranslationsDictionary.Add("calibrated", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                              {
                                                                                                  "calibrated",
                                                                                                  "校準成功！",
                                                                                                  "校准成功！",
                                                                                                  "Etalonnage réussi !",
                                                                                                  "Kalibrierung erfolgreich!",
                                                                                                  "Calibrazione riuscita!",
                                                                                                  "較正に成功しました!",
                                                                                                  "Kalibrering er fullført",
                                                                                                  "Calibragem bem sucedida",
                                                                                                  "¡Calibración exitosa!",
                                                                                                  "calibrado"
                                                                                              }));
            // The key includes the trailing period, and every item here ends with an ASCII ".",
            // including the Chinese and Japanese forms. The next entry repeats all ten items
            // without the period, so the two keys differ by exactly one character and both can be
            // looked up.
            TranslationsDictionary.Add("restore calibration default.",
                                       new GlpKeywordTranslationsCollection(new List<string>()
                                                                                {
                                                                                    "restore calibration default.",
                                                                                    "恢復預設校準.",
                                                                                    "恢复默认校准.",
                                                                                    "rétablir l'étalonnage par défaut.",
                                                                                    "Standard-Kalibrierung wiederherstellen.",
                                                                                    "Ripristina calibrazione predefinita.",
                                                                                    "デフォルト較正の復元.",
                                                                                    "gjenopprett standardkalibrering.",
                                                                                    "restauração Cal Predefinida.",
                                                                                    "restablecer cal predeterminada."
                                                                                }));
            // This list is the period-free twin of the previous entry. Each of its ten items
            // equals the corresponding item there with the final "." removed. Edits to one list
            // have to be made to the other to keep them aligned.
            TranslationsDictionary.Add("restore calibration default",
                                       new GlpKeywordTranslationsCollection(new List<string>()
                                                                                {
                                                                                    "restore calibration default",
                                                                                    "恢復預設校準",
                                                                                    "恢复默认校准",
                                                                                    "rétablir l'étalonnage par défaut",
                                                                                    "Standard-Kalibrierung wiederherstellen",
                                                                                    "Ripristina calibrazione predefinita",
                                                                                    "デフォルト較正の復元",
                                                                                    "gjenopprett standardkalibrering",
                                                                                    "restauração Cal Predefinida",
                                                                                    "restablecer cal predeterminada"
                                                                                }));
            // This list has ten items, and "深度" appears three times, at the second, third and
            // seventh positions. That leaves eight distinct strings.
            TranslationsDictionary.Add("depth", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                         {
                                                                                             "depth",
                                                                                             "深度",
                                                                                             "深度",
                                                                                             "Profondeur",
                                                                                             "Tiefe",
                                                                                             "Profondità",
                                                                                             "深度",
                                                                                             "Dybde",
                                                                                             "Profundidade",
                                                                                             "Profundidad"
                                                                                         }));
            // This list has ten items, and its Latin-script items are capitalized, for example
            // "Gel. Sauerstoff Null-Kal.". The next entry, "do zero calibrate", is a separate key
            // whose list holds only its own English text. A lookup by the longer phrase therefore
            // yields no foreign forms.
            TranslationsDictionary.Add("do zero cal", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                               {
                                                                                                   "do zero cal",
                                                                                                   "溶解氧 零點校準",
                                                                                                   "DO 零点校准",
                                                                                                   "Etalonnage oxygène dissous à zéro",
                                                                                                   "Gel. Sauerstoff Null-Kal.",
                                                                                                   "Calibrazione a zero DO",
                                                                                                   "DOゼロ較正",
                                                                                                   "DO-nullpunktkalibrering",
                                                                                                   "Calibragem OD Zero",
                                                                                                   "Calibración de cero DO"
                                                                                               }));
            // This is a one-item list containing only the key itself. Looking up "do zero
            // calibrate" succeeds, but enumerating the result gives just that English string,
            // unlike "do zero cal" above.
            TranslationsDictionary.Add("do zero calibrate", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                     {
                                                                                                         "do zero calibrate"
                                                                                                     }));
            // Unlike "do zero cal", this list's Latin-script items are mostly lowercase, such as
            // "gel. sauerstoff luft-kal." and "do-luftkalibrering". Any case-sensitive comparison
            // against items from the two lists therefore behaves differently for equivalent words.
            // The list has ten items.
            TranslationsDictionary.Add("do air cal", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                              {
                                                                                                  "do air cal",
                                                                                                  "溶解氧 空氣校準",
                                                                                                  "DO 空气校准",
                                                                                                  "etalonnage oxygène dissous à l'air saturé",
                                                                                                  "gel. sauerstoff luft-kal.",
                                                                                                  "calibrazione DO in saturazione",
                                                                                                  "DOエア較正",
                                                                                                  "do-luftkalibrering",
                                                                                                  "calibragem od em ar saturado",
                                                                                                  "calibración de do en el aire"
                                                                                              }));
            // Like "do zero calibrate", this is a one-item list holding only the key. It gives no
            // translations for the longer phrase, while "do air cal" above has ten.
            TranslationsDictionary.Add("do air calibrate", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                    {
                                                                                                        "do air calibrate"
                                                                                                    }));
            // This list has five items, and the unit is written both as "mg/l" and as "mg/L".
            // Ordinal comparison treats those spellings as different strings. The slash is part of
            // the key as well, so the lookup must be "do mg/l" exactly.
            TranslationsDictionary.Add("do mg/l", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                           {
                                                                                               "do mg/l",
                                                                                               "溶解氧 毫克/公升",
                                                                                               "Oxygène dissous mg/l",
                                                                                               "Gel. Sauerstoff (DO) mg/L",
                                                                                               "OD mg/L"
                                                                                           }));
            // This list has ten items, and every Latin-script item is written in lowercase,
            // matching the key. Items such as "leitfähigkeit" and "conductivité" carry accented
            // letters, which ordinal comparison matches only by exact code point.
            TranslationsDictionary.Add("conductivity", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                {
                                                                                                    "conductivity",
                                                                                                    "電導率",
                                                                                                    "电导率",
                                                                                                    "conductivité",
                                                                                                    "leitfähigkeit",
                                                                                                    "conduttività",
                                                                                                    "伝導率",
                                                                                                    "konduktivitet",
                                                                                                    "condutividade",
                                                                                                    "conductividad"
                                                                                                }));
            // This list has ten items, but in a different order from most entries: the Spanish
            // form comes second and the Chinese forms come late. That is a concrete case showing
            // that an item's index does not identify its language. The Italian item ends in "!"
            // while the others have no punctuation.
            TranslationsDictionary.Add("calibration rejected", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                        {
                                                                                                            "calibration rejected",
                                                                                                            "calibración rechazada",
                                                                                                            "etalonnage impossible",
                                                                                                            "kalibrierung zurückgewiesen",
                                                                                                            "calibrazione respinta!",
                                                                                                            "較正が拒否されました",
                                                                                                            "校準被拒絕",
                                                                                                            "校准被拒绝",
                                                                                                            "kalibrering avvist",
                                                                                                            "calibragem rejeitada"
                                                                                                        }));
            // This list has ten items, and "valor de sensor" appears twice, so only nine strings
            // are distinct. The key starts with the separate key "sensor" followed by a space. An
            // exact lookup of "sensor" returns the six-item list above, not this one.
            TranslationsDictionary.Add("sensor value", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                {
                                                                                                    "sensor value",
                                                                                                    "valeur mesuréer",
                                                                                                    "sensorwert",
                                                                                                    "valore",
                                                                                                    "valor de sensor",
                                                                                                    "センサ値",
                                                                                                    "傳感器值",
                                                                                                    "传感器值",
                                                                                                    "sensorverdi",
                                                                                                    "valor de sensor"
                                                                                                }));
            // This list has ten items, and "斜率" appears twice. Several items here are not unique
            // to this key: "pendiente" and "steilheit" also appear under "odo gain", and "pente"
            // appears under "pre cal value" and "post cal value". A search from a translated
            // string back to its key can therefore match more than one key.
            TranslationsDictionary.Add("slope", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                         {
                                                                                             "slope",
                                                                                             "pendiente",
                                                                                             "pente",
                                                                                             "steilheit",
                                                                                             "pendenza",
                                                                                             "スロープ",
                                                                                             "斜率",
                                                                                             "斜率",
                                                                                             "kurve",
                                                                                             "inclinação"
                                                                                         }));
            // This list has ten items with no repeats, mostly in lowercase. The key is three words
            // separated by single spaces, and the lookup must match it exactly, including the word
            // "cal" rather than "calibration".
            TranslationsDictionary.Add("cal cell constant", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                     {
                                                                                                         "cal cell constant",
                                                                                                         "constante de cal de celda",
                                                                                                         "etalonnage constante conductivité",
                                                                                                         "kal.-zellenkonstante",
                                                                                                         "costante di cella",
                                                                                                         "較正セル定数",
                                                                                                         "校準電池常數",
                                                                                                         "校准电池常数",
                                                                                                         "kalibreringscelle konstant",
                                                                                                         "constante da célula de calibragem"
                                                                                                     }));
            // This list has eleven items, and "odo 增益" appears twice. The second and fourth items,
            // "pendiente" and "steilheit", are the same strings listed under "slope". The last
            // item writes "ODO" in capitals, while the key and the other items use lowercase
            // "odo".
            TranslationsDictionary.Add("odo gain", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                            {
                                                                                                "odo gain",
                                                                                                "pendiente",
                                                                                                "incremento odo",
                                                                                                "steilheit",
                                                                                                "gain odo",
                                                                                                "odo gewinn",
                                                                                                "guadagno odo",
                                                                                                "odo 利得",
                                                                                                "odo 增益",
                                                                                                "odo 增益",
                                                                                                "Ganho ODO"
                                                                                            }));
            // This list has eleven items. Its third item, "pente", also appears under "slope" and
            // "post cal value", so that string alone cannot tell these keys apart. The key
            // contains "cal value", but exact-key lookup keeps it separate from the "cal value"
            // entry.
            TranslationsDictionary.Add("pre cal value", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                 {
                                                                                                     "pre cal value",
                                                                                                     "antes valor de cal",
                                                                                                     "pente",
                                                                                                     "avant valeur d'étalonnage",
                                                                                                     "vor dem kal.-wert",
                                                                                                     "prima del valore di cal.",
                                                                                                     "校正値の前に",
                                                                                                     "校準前值",
                                                                                                     "校准前值",
                                                                                                     "verdi før kalibrering",
                                                                                                     "antes valor de calibragem"
                                                                                                 }));
            // This list has eleven items and is laid out like "pre cal value", including "pente"
            // as the third item. Its two Chinese forms are in the opposite order from most lists,
            // with the simplified form before the traditional one. This is another case where
            // position does not fix the language.
            TranslationsDictionary.Add("post cal value", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                  {
                                                                                                      "post cal value",
                                                                                                      "después de valor de cal",
                                                                                                      "pente",
                                                                                                      "après avoir valeur d'étalonnage",
                                                                                                      "nach dem kal.-wert",
                                                                                                      "dopo valore di cal.",
                                                                                                      "キャリブレーション後の値",
                                                                                                      "校准后的价值",
                                                                                                      "校準後的價值",
                                                                                                      "Verdi etter kalibrering",
                                                                                                      "depois valor de calibragem"
                                                                                                  }));
            // This list has eleven items, including "desviación de cal" and "desviación de cal.",
            // which differ only by a trailing period. Ordinal comparison treats them as two
            // different strings, so both stay in the list.
            TranslationsDictionary.Add("cal offset", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                              {
                                                                                                  "cal offset",
                                                                                                  "desviación de cal",
                                                                                                  "desviación de cal.",
                                                                                                  "étalonnage du décalage",
                                                                                                  "offset di calibrazione",
                                                                                                  "kalibrierung offset",
                                                                                                  "キャリブレーションオフセット",
                                                                                                  "偏移校準",
                                                                                                  "偏移校准",
                                                                                                  "avvik kalibrering",
                                                                                                  "desvio de calibragem"
                                                                                              }));
            // This list has only eight items, and "晴雨表" appears twice, so seven strings are
            // distinct. There are fewer forms here than the usual ten, so reading a fixed index
            // such as the ninth or tenth would run past the end.
            TranslationsDictionary.Add("barometer", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                             {
                                                                                                 "barometer",
                                                                                                 "barómetro",
                                                                                                 "baromètre",
                                                                                                 "barometro",
                                                                                                 "barômetro",
                                                                                                 "バロメーター",
                                                                                                 "晴雨表",
                                                                                                 "晴雨表"
                                                                                             }));
            // This is the last entry added. After it, PopulateDictionary returns and the
            // constructor completes with thirty-six keys. The key includes the abbreviation period
            // and a space. The third item, "cond específica ", ends with a trailing space, which
            // an exact string comparison against it must also include.
            TranslationsDictionary.Add("sp. conductance", new GlpKeywordTranslationsCollection(new List<string>()
                                                                                                   {
                                                                                                       "sp. conductance",
                                                                                                       "condutância esp.",
                                                                                                       "cond específica ",
                                                                                                       "conductivité spéc.",
                                                                                                       "sp. elektrischer leitwert",
                                                                                                       "conduttività specifica",
                                                                                                       "比導電率",
                                                                                                       "比電導",
                                                                                                       "比电导",
                                                                                                       "spesifikk konduktans"
                                                                                                   }));
        }
    }
}
