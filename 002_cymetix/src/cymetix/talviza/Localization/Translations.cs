/*
 * Supplies the program's user-visible strings in English, Spanish or Russian, choosing the text
 * each time a property is read from the one static Language value. Each localized property
 * switches on Language and falls back to English for English itself and for any value outside the
 * three named cases. Its paired ...Default property always returns the English text. Assigning
 * Language stores the value first and then raises StaticPropertyChanged once per localized
 * property, in declaration order, with a null sender and a cached PropertyChangedEventArgs named
 * after that property. Nothing is cached per language, so a read made right after the assignment,
 * even from inside a handler, already sees the new text.
 */
using System.ComponentModel;

namespace cymetix.talviza.Localization {
    /// <summary>
    /// The class keeps no per-instance state and cannot be instantiated, so every read in the
    /// process goes through the single static language field. A language change therefore affects
    /// all callers at once, with no lock around the field.
    /// </summary>
    internal static class Translations {
        /// <summary>
        /// Only the Language setter raises this event, and it passes null as the sender because the
        /// class is static. Subscribers get one call per localized property name rather than a
        /// single catch-all notice, so a handler that filters on PropertyName sees exactly the
        /// names listed in the setter and never a ...Default name.
        /// </summary>
        public static event PropertyChangedEventHandler StaticPropertyChanged;

        /// <summary>
        /// Declaration order fixes the underlying values: English is 0, Spanish 1 and Russian 2.
        /// The backing field starts at default(Languages), which is 0, so English is in force until
        /// Language is first assigned. Reordering these members would change that starting language
        /// and the meaning of any integer cast to Languages.
        /// </summary>
        public enum Languages {
            English,
            Spanish,
            Russian
        }

        /// <summary>
        /// Every localized property below has this shape: the switch reads Language on each get and
        /// returns the Spanish or Russian literal for those two cases. English and any out-of-range
        /// value, such as (Languages)7, go to the default branch. For example, after Language =
        /// Languages.Russian this returns the Cyrillic text, and after Language = (Languages)3 it
        /// returns "File".
        /// </summary>
        public static string File {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Archivo";
                    case Languages.Russian:
                        return "Файл";
                    default:
                        return "File";
                }
            }
        }

        /// <summary>
        /// Every ...Default property has this shape: it returns one fixed English literal and
        /// ignores Language, so the result is the same before and after a switch. The setter raises
        /// no notification for it. The literal matches the default branch of File, so under English
        /// both properties give equal strings.
        /// </summary>
        public static string FileDefault {
            get {
                return "File";
            }
        }

        /// <summary>
        /// The setter announces this value through ViewPropertyEventArgs, whose string must equal
        /// the property name "View" exactly. A listener that looks properties up by name would
        /// otherwise never refresh this label.
        /// </summary>
        public static string View {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Vista";
                    case Languages.Russian:
                        return "Вид";
                    default:
                        return "View";
                }
            }
        }

        /// <summary>
        /// Returns the same text as the default branch of View. Code that needs a label that stays
        /// the same across languages can read this property instead of switching Language back.
        /// </summary>
        public static string ViewDefault {
            get {
                return "View";
            }
        }

        /// <summary>
        /// This is its own literal in all three languages rather than New followed by Project.
        /// Editing New or Project does not change this text, and the reverse holds too.
        /// </summary>
        public static string NewProject {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nuevo Proyecto";
                    case Languages.Russian:
                        return "Новый проект";
                    default:
                        return "New Project";
                }
            }
        }

        public static string NewProjectDefault {
            get {
                return "New Project";
            }
        }

        /// <summary>
        /// SaveJson and SaveCsv hold their own complete literals and do not reuse this one.
        /// Changing the wording of Save in any language leaves the combined menu texts as they
        /// were.
        /// </summary>
        public static string Save {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Guardar";
                    case Languages.Russian:
                        return "Сохранять";
                    default:
                        return "Save";
                }
            }
        }

        public static string SaveDefault {
            get {
                return "Save";
            }
        }

        /// <summary>
        /// Like Save, this is independent of LoadJson and LoadCsv. Each of those repeats the verb
        /// in its own literal, so a wording change here has to be made in three places to stay
        /// consistent.
        /// </summary>
        public static string Load {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Cargar";
                    case Languages.Russian:
                        return "Нагрузка";
                    default:
                        return "Load";
                }
            }
        }

        public static string LoadDefault {
            get {
                return "Load";
            }
        }

        /// <summary>
        /// The format token JSON stays in Latin letters in every branch, so only the verb part of
        /// the text varies with Language.
        /// </summary>
        public static string LoadJson {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Cargar JSON";
                    case Languages.Russian:
                        return "Нагрузка JSON";
                    default:
                        return "Load JSON";
                }
            }
        }

        /// <summary>
        /// Gives the English form with the JSON token. It matches LoadJson's default branch
        /// exactly, including the space and the letter case.
        /// </summary>
        public static string LoadJsonDefault {
            get {
                return "Load JSON";
            }
        }

        /// <summary>
        /// Same pattern as LoadJson with the CSV token. The Spanish and Russian branches reuse the
        /// verbs from the Load property, but as separate literals.
        /// </summary>
        public static string LoadCsv {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Cargar CSV";
                    case Languages.Russian:
                        return "Нагрузка CSV";
                    default:
                        return "Load CSV";
                }
            }
        }

        /// <summary>
        /// Fixed English text that matches LoadCsv's default branch. Because no event announces it,
        /// bindings to it never refresh, and none need to.
        /// </summary>
        public static string LoadCsvDefault {
            get {
                return "Load CSV";
            }
        }

        /// <summary>
        /// The Russian branch begins with the same word as the Russian Save text, and the Spanish
        /// branch with the Spanish one. These are copied literals, so keep them in step by hand if
        /// either changes.
        /// </summary>
        public static string SaveJson {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Guardar JSON";
                    case Languages.Russian:
                        return "Сохранять JSON";
                    default:
                        return "Save JSON";
                }
            }
        }

        public static string SaveJsonDefault {
            get {
                return "Save JSON";
            }
        }

        /// <summary>
        /// Mirrors SaveJson with CSV in place of JSON. The SaveCsvPropertyEventArgs entry in the
        /// setter is what makes bound text refresh after a switch.
        /// </summary>
        public static string SaveCsv {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Guardar CSV";
                    case Languages.Russian:
                        return "Сохранять CSV";
                    default:
                        return "Save CSV";
                }
            }
        }

        public static string SaveCsvDefault {
            get {
                return "Save CSV";
            }
        }

        /// <summary>
        /// This and the other panel-title properties are ordinary localized strings. Nothing here
        /// records which window or control uses them; that tie exists only through the property
        /// name given to listeners.
        /// </summary>
        public static string ErrorList {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Lista de Errores";
                    case Languages.Russian:
                        return "Список ошибок";
                    default:
                        return "Error List";
                }
            }
        }

        /// <summary>
        /// Two-word English text with a space, while the property name has none. Listeners receive
        /// the name "ErrorList", never the text.
        /// </summary>
        public static string ErrorListDefault {
            get {
                return "Error List";
            }
        }

        /// <summary>
        /// The English text "Tool Box" contains a space that the property name lacks. The
        /// notification carries the name ToolBox, so listeners must not match on the displayed
        /// text.
        /// </summary>
        public static string ToolBox {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Barra de Herramientas";
                    case Languages.Russian:
                        return "Ящик для инструментов";
                    default:
                        return "Tool Box";
                }
            }
        }

        public static string ToolBoxDefault {
            get {
                return "Tool Box";
            }
        }

        /// <summary>
        /// The Spanish and Russian texts are longer than the English one. Any fixed-width layout
        /// has to fit the longest branch, not the default.
        /// </summary>
        public static string SolutionExplorer {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Explorador de Soluciones";
                    case Languages.Russian:
                        return "Обозреватель решений";
                    default:
                        return "Solution Explorer";
                }
            }
        }

        public static string SolutionExplorerDefault {
            get {
                return "Solution Explorer";
            }
        }

        /// <summary>
        /// One of the single-word menu labels. It has a paired Default and an entry in the setter
        /// like every other localized property.
        /// </summary>
        public static string Licensing {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Licencia";
                    case Languages.Russian:
                        return "Лицензирование";
                    default:
                        return "Licensing";
                }
            }
        }

        public static string LicensingDefault {
            get {
                return "Licensing";
            }
        }

        /// <summary>
        /// The Spanish text contains the accented character ó. The literal is compiled into the
        /// assembly, so the source file must be read in its correct encoding at build time, or the
        /// accented and Cyrillic texts throughout this class will be garbled.
        /// </summary>
        public static string ApplicationSettings {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Configuración de la Aplicación";
                    case Languages.Russian:
                        return "Настройки приложения";
                    default:
                        return "Application Settings";
                }
            }
        }

        public static string ApplicationSettingsDefault {
            get {
                return "Application Settings";
            }
        }

        /// <summary>
        /// The Spanish branch uses a different word from a literal rendering of the English name,
        /// so any search by Spanish text has to use the value returned here.
        /// </summary>
        public static string Window {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Panel";
                    case Languages.Russian:
                        return "Окно";
                    default:
                        return "Window";
                }
            }
        }

        public static string WindowDefault {
            get {
                return "Window";
            }
        }

        /// <summary>
        /// Spanish and Russian differ in script but both have five letters. The default branch
        /// gives the English word.
        /// </summary>
        public static string Theme {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Tema";
                    case Languages.Russian:
                        return "Тема";
                    default:
                        return "Theme";
                }
            }
        }

        public static string ThemeDefault {
            get {
                return "Theme";
            }
        }

        /// <summary>
        /// Each branch ends with its own colon, so the punctuation switches language together with
        /// the words, and no separator needs adding after this label.
        /// </summary>
        public static string SearchABlock {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Buscar un bloque por palabra clave:";
                    case Languages.Russian:
                        return "Поиск блока по ключевому слову:";
                    default:
                        return "Search a block by keyword:";
                }
            }
        }

        /// <summary>
        /// Ends with the same colon as the English branch of SearchABlock, so the two strings are
        /// equal character for character.
        /// </summary>
        public static string SearchABlockDefault {
            get {
                return "Search a block by keyword:";
            }
        }

        /// <summary>
        /// Distinct from LinkDataSources, BetweenDataSources and InsideDataSources. Each of those
        /// holds a full literal instead of building on this text.
        /// </summary>
        public static string DataSource {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Fuente de datos";
                    case Languages.Russian:
                        return "Источник данных";
                    default:
                        return "Data Source";
                }
            }
        }

        public static string DataSourceDefault {
            get {
                return "Data Source";
            }
        }

        /// <summary>
        /// Single-word label. The YouMustRun message refers to a transformation in its own text and
        /// does not reuse this property.
        /// </summary>
        public static string Transformation {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Transformación";
                    case Languages.Russian:
                        return "Трансформация";
                    default:
                        return "Transformation";
                }
            }
        }

        public static string TransformationDefault {
            get {
                return "Transformation";
            }
        }

        /// <summary>
        /// The property name has a lowercase s, and ProfilersuppressorPropertyEventArgs uses the
        /// same casing. A case-sensitive name match would not treat "ProfilerSuppressor" as this
        /// property. Every branch keeps the slash between the two words.
        /// </summary>
        public static string Profilersuppressor {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Perfilador/supresor";
                    case Languages.Russian:
                        return "Профайлер/подавитель";
                    default:
                        return "Profiler/Suppressor";
                }
            }
        }

        /// <summary>
        /// Fixed English text containing the slash. Compare Proffsupp, which is a separate,
        /// abbreviated literal rather than a cut-down form of this one.
        /// </summary>
        public static string ProfilersuppressorDefault {
            get {
                return "Profiler/Suppressor";
            }
        }

        /// <summary>
        /// Differs from Match further down. Under Spanish, Match returns the same visible word plus
        /// a trailing zero-width space (U+200B), so the two Spanish strings look identical on
        /// screen but compare as unequal.
        /// </summary>
        public static string Matching {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Coincidencia";
                    case Languages.Russian:
                        return "Соответствие";
                    default:
                        return "Matching";
                }
            }
        }

        public static string MatchingDefault {
            get {
                return "Matching";
            }
        }

        /// <summary>
        /// Separate from TextFile. Each is announced under its own name, so a handler reacting to
        /// "Text" is not told about TextFile.
        /// </summary>
        public static string Text {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Texto";
                    case Languages.Russian:
                        return "Текст";
                    default:
                        return "Text";
                }
            }
        }

        public static string TextDefault {
            get {
                return "Text";
            }
        }

        /// <summary>
        /// Returns the same text in all three branches. A language switch still raises
        /// ExcelPropertyEventArgs, but the value a listener reads back is unchanged.
        /// </summary>
        public static string Excel {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Excel";
                    case Languages.Russian:
                        return "Excel";
                    default:
                        return "Excel";
                }
            }
        }

        public static string ExcelDefault {
            get {
                return "Excel";
            }
        }

        /// <summary>
        /// Unlike the neighbouring database names, this one does vary. Spanish and Russian each
        /// order the words their own way around the SQL token.
        /// </summary>
        public static string SqlServer {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Servidor SQL";
                    case Languages.Russian:
                        return "SQL-сервер";
                    default:
                        return "SQL Server";
                }
            }
        }

        public static string SqlServerDefault {
            get {
                return "SQL Server";
            }
        }

        /// <summary>
        /// All three branches return the same text, as with Excel and Oracle. Only the
        /// property-name notification changes on a switch, not the string.
        /// </summary>
        public static string Postgresql {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "PostgreSQL";
                    case Languages.Russian:
                        return "PostgreSQL";
                    default:
                        return "PostgreSQL";
                }
            }
        }

        public static string PostgresqlDefault {
            get {
                return "PostgreSQL";
            }
        }

        /// <summary>
        /// Identical in every branch. A new language added to the enum would fall to the default
        /// branch here and still get the same text.
        /// </summary>
        public static string Oracle {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Oracle";
                    case Languages.Russian:
                        return "Oracle";
                    default:
                        return "Oracle";
                }
            }
        }

        public static string OracleDefault {
            get {
                return "Oracle";
            }
        }

        /// <summary>
        /// Two-word label. Unlike File, Text and TextFile are announced under separate names, so
        /// neither refresh triggers the other.
        /// </summary>
        public static string TextFile {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Archivo texto";
                    case Languages.Russian:
                        return "Текстовый файл";
                    default:
                        return "Text file";
                }
            }
        }

        public static string TextFileDefault {
            get {
                return "Text file";
            }
        }

        /// <summary>
        /// Single-word action label. Its Default returns the English word for any code that wants a
        /// value that never changes.
        /// </summary>
        public static string Drag {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Arrastrar";
                    case Languages.Russian:
                        return "Тащить";
                    default:
                        return "Drag";
                }
            }
        }

        public static string DragDefault {
            get {
                return "Drag";
            }
        }

        /// <summary>
        /// Counterpart of Import. The two are independent properties with independent
        /// notifications.
        /// </summary>
        public static string Export {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Exportar";
                    case Languages.Russian:
                        return "Экспорт";
                    default:
                        return "Export";
                }
            }
        }

        public static string ExportDefault {
            get {
                return "Export";
            }
        }

        /// <summary>
        /// Common identifier-like name. Inside this class, any simple reference to Name binds to
        /// this static string property.
        /// </summary>
        public static string Name {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nombre";
                    case Languages.Russian:
                        return "Имя";
                    default:
                        return "Name";
                }
            }
        }

        public static string NameDefault {
            get {
                return "Name";
            }
        }

        /// <summary>
        /// Returns an adjective form in each language. Nothing in this class ties it to any state
        /// of an object.
        /// </summary>
        public static string Active {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Activo";
                    case Languages.Russian:
                        return "Активный";
                    default:
                        return "Active";
                }
            }
        }

        public static string ActiveDefault {
            get {
                return "Active";
            }
        }

        /// <summary>
        /// Like Modified, this is a column-style label. The Russian branch is an adjective, which
        /// is the form in which it is shown.
        /// </summary>
        public static string Created {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Creado";
                    case Languages.Russian:
                        return "Созданный";
                    default:
                        return "Created";
                }
            }
        }

        public static string CreatedDefault {
            get {
                return "Created";
            }
        }

        /// <summary>
        /// Companion label to Created. Both are announced on every language change, even when the
        /// texts a reader sees stay the same length.
        /// </summary>
        public static string Modified {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Modificado";
                    case Languages.Russian:
                        return "Изменено";
                    default:
                        return "Modified";
                }
            }
        }

        public static string ModifiedDefault {
            get {
                return "Modified";
            }
        }

        /// <summary>
        /// ViewGalleriesDefault returns the same literal as the default branch here. Keep the two
        /// identical if either is edited, or English and the fixed Default will differ.
        /// </summary>
        public static string ViewGalleries {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ver galeria";
                    case Languages.Russian:
                        return "Просмотреть галереи";
                    default:
                        return "Viev Galleries";
                }
            }
        }

        /// <summary>
        /// Matches the English branch of ViewGalleries character for character, so comparing the
        /// two under English gives true.
        /// </summary>
        public static string ViewGalleriesDefault {
            get {
                return "Viev Galleries";
            }
        }

        /// <summary>
        /// Shorter sibling of ApplicationSettings. The two are separate literals and separate
        /// notifications.
        /// </summary>
        public static string Settings {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ajustes";
                    case Languages.Russian:
                        return "Настройки";
                    default:
                        return "Settings";
                }
            }
        }

        public static string SettingsDefault {
            get {
                return "Settings";
            }
        }

        /// <summary>
        /// Label for a yes/no choice. The text only names the choice; this class stores no value
        /// for it.
        /// </summary>
        public static string HasHeaders {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Tiene encabezados";
                    case Languages.Russian:
                        return "Имеет заголовки";
                    default:
                        return "Has Headers";
                }
            }
        }

        public static string HasHeadersDefault {
            get {
                return "Has Headers";
            }
        }

        /// <summary>
        /// Counterpart of Export. The Russian and Spanish branches use the noun or infinitive forms
        /// given in the literals.
        /// </summary>
        public static string Import {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Importar";
                    case Languages.Russian:
                        return "Импорт";
                    default:
                        return "Import";
                }
            }
        }

        public static string ImportDefault {
            get {
                return "Import";
            }
        }

        /// <summary>
        /// Single-word verb label with a matching Default.
        /// </summary>
        public static string Rename {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Renombrar";
                    case Languages.Russian:
                        return "Переименовать";
                    default:
                        return "Rename";
                }
            }
        }

        public static string RenameDefault {
            get {
                return "Rename";
            }
        }

        /// <summary>
        /// Label returned per language. The Default gives the English word, the same as the default
        /// branch.
        /// </summary>
        public static string Sheet {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Hoja";
                    case Languages.Russian:
                        return "Простыня";
                    default:
                        return "Sheet";
                }
            }
        }

        public static string SheetDefault {
            get {
                return "Sheet";
            }
        }

        /// <summary>
        /// Standalone word. SpentTime and RemainingTime are separate literals that do not build on
        /// this one.
        /// </summary>
        public static string Time {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Tiempo";
                    case Languages.Russian:
                        return "Время";
                    default:
                        return "Time";
                }
            }
        }

        public static string TimeDefault {
            get {
                return "Time";
            }
        }

        /// <summary>
        /// Label that stays short in all three languages, so it fits wherever the English word
        /// does.
        /// </summary>
        public static string Phase {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Fase";
                    case Languages.Russian:
                        return "Фаза";
                    default:
                        return "Phase";
                }
            }
        }

        public static string PhaseDefault {
            get {
                return "Phase";
            }
        }

        /// <summary>
        /// Status word returned per language. Its Default is the English past participle.
        /// </summary>
        public static string Finished {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Finalizado";
                    case Languages.Russian:
                        return "Законченный";
                    default:
                        return "Finished";
                }
            }
        }

        public static string FinishedDefault {
            get {
                return "Finished";
            }
        }

        /// <summary>
        /// Differs from RecordsLimit, which has its own literal ending in a colon. No text here is
        /// built by joining two properties.
        /// </summary>
        public static string Records {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Registros";
                    case Languages.Russian:
                        return "Рекорды";
                    default:
                        return "Records";
                }
            }
        }

        public static string RecordsDefault {
            get {
                return "Records";
            }
        }

        /// <summary>
        /// Every branch starts with a slash and has no leading space. Appended straight after a
        /// number it reads as a rate: "250" + Sec gives "250/sec" under English and "250/seg" under
        /// Spanish.
        /// </summary>
        public static string Sec {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "/seg";
                    case Languages.Russian:
                        return "/сек";
                    default:
                        return "/sec";
                }
            }
        }

        /// <summary>
        /// The English rate suffix, slash included. It equals Sec's default branch.
        /// </summary>
        public static string SecDefault {
            get {
                return "/sec";
            }
        }

        /// <summary>
        /// Progress-phase text. Like AcquiringSchema, it carries no trailing ellipsis or
        /// punctuation in any branch.
        /// </summary>
        public static string CopyingData {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Copiando datos";
                    case Languages.Russian:
                        return "Копирование данных";
                    default:
                        return "Copying data";
                }
            }
        }

        public static string CopyingDataDefault {
            get {
                return "Copying data";
            }
        }

        /// <summary>
        /// Phase text written in the progressive form in each language. The notification name is
        /// AcquiringSchema.
        /// </summary>
        public static string AcquiringSchema {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Adquiriendo esquema";
                    case Languages.Russian:
                        return "Получение схемы";
                    default:
                        return "Acquiring schema";
                }
            }
        }

        public static string AcquiringSchemaDefault {
            get {
                return "Acquiring schema";
            }
        }

        /// <summary>
        /// Action label with a matching Default. The Spanish and Russian texts put the verb first,
        /// as the English does.
        /// </summary>
        public static string CopyTable {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Copiar tabla";
                    case Languages.Russian:
                        return "Копировать таблицу";
                    default:
                        return "Copy table";
                }
            }
        }

        public static string CopyTableDefault {
            get {
                return "Copy table";
            }
        }

        /// <summary>
        /// Generic cancel label. It is announced under the name Cancel along with every other
        /// property on each switch.
        /// </summary>
        public static string Cancel {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Cancelar";
                    case Languages.Russian:
                        return "Отмена";
                    default:
                        return "Cancel";
                }
            }
        }

        public static string CancelDefault {
            get {
                return "Cancel";
            }
        }

        /// <summary>
        /// In Spanish this returns a word for merge rather than for matching, so searching the
        /// Spanish texts for the Matching word will not find it.
        /// </summary>
        public static string RunMatching {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ejecutar Fusión";
                    case Languages.Russian:
                        return "Выполнить сопоставление";
                    default:
                        return "Run Matching";
                }
            }
        }

        public static string RunMatchingDefault {
            get {
                return "Run Matching";
            }
        }

        /// <summary>
        /// Full phrase in each branch, not composed from DataSource.
        /// </summary>
        public static string LinkDataSources {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Vincular fuentes de datos";
                    case Languages.Russian:
                        return "Связать источники данных";
                    default:
                        return "Link Data Sources";
                }
            }
        }

        public static string LinkDataSourcesDefault {
            get {
                return "Link Data Sources";
            }
        }

        /// <summary>
        /// The Spanish branch shares its first word with Matching's Spanish text, but the two are
        /// stored separately.
        /// </summary>
        public static string MatchingRules {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Reglas de Coincidencia";
                    case Languages.Russian:
                        return "Правила сопоставления";
                    default:
                        return "Matching Rules";
                }
            }
        }

        public static string MatchingRulesDefault {
            get {
                return "Matching Rules";
            }
        }

        /// <summary>
        /// The Spanish text uses the term that GoldenRecord's Spanish branch also uses, and the
        /// Russian text its own rendering. Each literal stands alone.
        /// </summary>
        public static string GoldenRecordSelection {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Selecion de Dato Maestro";
                    case Languages.Russian:
                        return "Выбор золотой пластинки";
                    default:
                        return "Golden Record Selection";
                }
            }
        }

        public static string GoldenRecordSelectionDefault {
            get {
                return "Golden Record Selection";
            }
        }

        /// <summary>
        /// The English text ends with "Rules", which the property name omits.
        /// BuildingGoldenRecordDefault returns that full English text.
        /// </summary>
        public static string BuildingGoldenRecord {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Reglas de Construcción del Dato Maestro";
                    case Languages.Russian:
                        return "Создание правил золотого рекорда";
                    default:
                        return "Building Golden Record Rules";
                }
            }
        }

        public static string BuildingGoldenRecordDefault {
            get {
                return "Building Golden Record Rules";
            }
        }

        /// <summary>
        /// Paired with MoveDown. Both are short enough to serve as button captions in any of the
        /// three languages.
        /// </summary>
        public static string MoveUp {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Subir";
                    case Languages.Russian:
                        return "Вверх";
                    default:
                        return "Move Up";
                }
            }
        }

        public static string MoveUpDefault {
            get {
                return "Move Up";
            }
        }

        /// <summary>
        /// Counterpart of MoveUp, announced right after it in the setter.
        /// </summary>
        public static string MoveDown {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Bajar";
                    case Languages.Russian:
                        return "Вниз";
                    default:
                        return "Move Down";
                }
            }
        }

        public static string MoveDownDefault {
            get {
                return "Move Down";
            }
        }

        /// <summary>
        /// The returned text is longer than the name suggests, ending with Golden Record or its
        /// translation in every branch.
        /// </summary>
        public static string DetermineAndBuild {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Determinar y Construir el Dato Maestro";
                    case Languages.Russian:
                        return "Определить и построить золотой рекорд";
                    default:
                        return "Determine and Build Golden Record";
                }
            }
        }

        public static string DetermineAndBuildDefault {
            get {
                return "Determine and Build Golden Record";
            }
        }

        /// <summary>
        /// Paired with InsideDataSources. The two phrases differ in their opening preposition in
        /// every language.
        /// </summary>
        public static string BetweenDataSources {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Entre Fuentes de Datos";
                    case Languages.Russian:
                        return "Между источниками данных";
                    default:
                        return "Between Data Sources";
                }
            }
        }

        public static string BetweenDataSourcesDefault {
            get {
                return "Between Data Sources";
            }
        }

        /// <summary>
        /// Companion of BetweenDataSources. Its Spanish text is the longest of the pair.
        /// </summary>
        public static string InsideDataSources {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Dentro de las Fuentes de Datos";
                    case Languages.Russian:
                        return "Внутренние источники данных";
                    default:
                        return "Inside Data Sources";
                }
            }
        }

        public static string InsideDataSourcesDefault {
            get {
                return "Inside Data Sources";
            }
        }

        /// <summary>
        /// Each branch keeps the short Trans token alongside the translated word for block.
        /// </summary>
        public static string TransBlock {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Bloque Trans";
                    case Languages.Russian:
                        return "Транс Блок";
                    default:
                        return "Trans Block";
                }
            }
        }

        public static string TransBlockDefault {
            get {
                return "Trans Block";
            }
        }

        /// <summary>
        /// The 1:1 ratio is part of every literal, so it appears the same way whatever the
        /// language.
        /// </summary>
        public static string Basic {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Básico 1:1";
                    case Languages.Russian:
                        return "Базовый 1:1";
                    default:
                        return "Basic 1:1";
                }
            }
        }

        public static string BasicDefault {
            get {
                return "Basic 1:1";
            }
        }

        /// <summary>
        /// The Spanish branch uses a verb meaning integrate. The English default is Merge.
        /// </summary>
        public static string Merge {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Integrar";
                    case Languages.Russian:
                        return "Объединить";
                    default:
                        return "Merge";
                }
            }
        }

        public static string MergeDefault {
            get {
                return "Merge";
            }
        }

        /// <summary>
        /// Entity-type label. Like Address, it is a single noun per language.
        /// </summary>
        public static string Person {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Persona";
                    case Languages.Russian:
                        return "Человек";
                    default:
                        return "Person";
                }
            }
        }

        public static string PersonDefault {
            get {
                return "Person";
            }
        }

        /// <summary>
        /// General address label. UsAddress is a separate literal, not this text with a prefix.
        /// </summary>
        public static string Address {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Dirección";
                    case Languages.Russian:
                        return "Адрес";
                    default:
                        return "Address";
                }
            }
        }

        public static string AddressDefault {
            get {
                return "Address";
            }
        }

        /// <summary>
        /// Every branch includes the country reference in its own word order, with the abbreviation
        /// or name inside the literal.
        /// </summary>
        public static string UsAddress {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Dirección en US";
                    case Languages.Russian:
                        return "Адрес в США";
                    default:
                        return "US Address";
                }
            }
        }

        /// <summary>
        /// English form with the US prefix. It matches UsAddress's default branch exactly.
        /// </summary>
        public static string UsAddressDefault {
            get {
                return "US Address";
            }
        }

        /// <summary>
        /// Abbreviated form with a slash in every branch. It is a separate literal from
        /// Profilersuppressor, so shortening or expanding one does not affect the other.
        /// </summary>
        public static string Proffsupp {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Perf/Supr";
                    case Languages.Russian:
                        return "Проф/подав";
                    default:
                        return "Proff/Supp";
                }
            }
        }

        /// <summary>
        /// Fixed English abbreviation. It equals Proffsupp's default branch, spelling included.
        /// </summary>
        public static string ProffsuppDefault {
            get {
                return "Proff/Supp";
            }
        }

        /// <summary>
        /// Differs from Selection. Under Spanish, Selection returns this same visible word followed
        /// by a zero-width space (U+200B), so the two compare unequal though they look identical.
        /// </summary>
        public static string Selected {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Seleccionado";
                    case Languages.Russian:
                        return "Выбрано";
                    default:
                        return "Selected";
                }
            }
        }

        public static string SelectedDefault {
            get {
                return "Selected";
            }
        }

        /// <summary>
        /// Plural noun label. ColumnsSelectionArea is a separate phrase that does not include this
        /// text by reference.
        /// </summary>
        public static string Columns {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Columnas";
                    case Languages.Russian:
                        return "Столбцы";
                    default:
                        return "Columns";
                }
            }
        }

        public static string ColumnsDefault {
            get {
                return "Columns";
            }
        }

        /// <summary>
        /// The Spanish text is much longer than the English, which matters for any button sized to
        /// fit the English caption.
        /// </summary>
        public static string RunProfiler {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ejecutar Generador de Perfiles";
                    case Languages.Russian:
                        return "Запустить профайлер";
                    default:
                        return "Run Profiler";
                }
            }
        }

        public static string RunProfilerDefault {
            get {
                return "Run Profiler";
            }
        }

        /// <summary>
        /// Single noun per language. It says nothing about date formatting, which this class does
        /// not handle.
        /// </summary>
        public static string Date {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Fecha";
                    case Languages.Russian:
                        return "Дата";
                    default:
                        return "Date";
                }
            }
        }

        public static string DateDefault {
            get {
                return "Date";
            }
        }

        /// <summary>
        /// Distinct from NewProject and NewColumn. All three are full literals announced under
        /// their own names.
        /// </summary>
        public static string New {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nuevo";
                    case Languages.Russian:
                        return "Новый";
                    default:
                        return "New";
                }
            }
        }

        public static string NewDefault {
            get {
                return "New";
            }
        }

        /// <summary>
        /// The property name matches System.Type. Any code added inside this class that writes Type
        /// unqualified binds to this string property, not to the reflection type.
        /// </summary>
        public static string Type {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Tipo";
                    case Languages.Russian:
                        return "Тип";
                    default:
                        return "Type";
                }
            }
        }

        public static string TypeDefault {
            get {
                return "Type";
            }
        }

        /// <summary>
        /// One of the name-part labels that run from here to Suffix. Each is a single localized
        /// literal with a matching Default.
        /// </summary>
        public static string Given {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Dado";
                    case Languages.Russian:
                        return "Имя";
                    default:
                        return "Given";
                }
            }
        }

        public static string GivenDefault {
            get {
                return "Given";
            }
        }

        /// <summary>
        /// Adjective label. The Russian branch is notably longer than the English one.
        /// </summary>
        public static string Common {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Común";
                    case Languages.Russian:
                        return "Распространенное";
                    default:
                        return "Common";
                }
            }
        }

        public static string CommonDefault {
            get {
                return "Common";
            }
        }

        /// <summary>
        /// Two-word phrase in each language.
        /// </summary>
        public static string FirstInitial {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Primera Inicial";
                    case Languages.Russian:
                        return "Инициал имени";
                    default:
                        return "First Initial";
                }
            }
        }

        public static string FirstInitialDefault {
            get {
                return "First Initial";
            }
        }

        /// <summary>
        /// The property name is shortened, but the English text spells out the whole phrase ending
        /// in Middle Name.
        /// </summary>
        public static string GoesByMiddle {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Por el degundo nombre";
                    case Languages.Russian:
                        return "Идет по среднему имени";
                    default:
                        return "Goes By Middle Name";
                }
            }
        }

        /// <summary>
        /// Full English phrase, equal to GoesByMiddle's default branch.
        /// </summary>
        public static string GoesByMiddleDefault {
            get {
                return "Goes By Middle Name";
            }
        }

        /// <summary>
        /// Plural of the initial concept. FirstInitial is a separate literal.
        /// </summary>
        public static string Initials {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Iniciales";
                    case Languages.Russian:
                        return "Инициалы";
                    default:
                        return "Initials";
                }
            }
        }

        public static string InitialsDefault {
            get {
                return "Initials";
            }
        }

        /// <summary>
        /// Plural of MiddleName. The two are separate properties and separate notifications,
        /// declared plural first.
        /// </summary>
        public static string MiddleNames {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Segundos Nombres";
                    case Languages.Russian:
                        return "Отчества";
                    default:
                        return "Middle Names";
                }
            }
        }

        public static string MiddleNamesDefault {
            get {
                return "Middle Names";
            }
        }

        /// <summary>
        /// Singular form, following MiddleNames and announced right after it.
        /// </summary>
        public static string MiddleName {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Segundo Nombre";
                    case Languages.Russian:
                        return "Отчество";
                    default:
                        return "Middle Name";
                }
            }
        }

        public static string MiddleNameDefault {
            get {
                return "Middle Name";
            }
        }

        /// <summary>
        /// Plural of Surname, with the same plural-then-singular ordering as the middle-name pair.
        /// </summary>
        public static string Surnames {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Apellidos";
                    case Languages.Russian:
                        return "Фамилии";
                    default:
                        return "Surnames";
                }
            }
        }

        public static string SurnamesDefault {
            get {
                return "Surnames";
            }
        }

        /// <summary>
        /// Singular counterpart of Surnames.
        /// </summary>
        public static string Surname {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Apellido";
                    case Languages.Russian:
                        return "Фамилия";
                    default:
                        return "Surname";
                }
            }
        }

        public static string SurnameDefault {
            get {
                return "Surname";
            }
        }

        /// <summary>
        /// Last of the name-part labels. It is announced right before SuppressRecords in the
        /// setter.
        /// </summary>
        public static string Suffix {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Sufijo";
                    case Languages.Russian:
                        return "Суффикс";
                    default:
                        return "Suffix";
                }
            }
        }

        public static string SuffixDefault {
            get {
                return "Suffix";
            }
        }

        /// <summary>
        /// Action label. ClearSuppressions is its counterpart, also a full literal per language.
        /// </summary>
        public static string SuppressRecords {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Suprimir Registros";
                    case Languages.Russian:
                        return "Подавить записи";
                    default:
                        return "Suppress Records";
                }
            }
        }

        public static string SuppressRecordsDefault {
            get {
                return "Suppress Records";
            }
        }

        /// <summary>
        /// Reverses SuppressRecords. In every branch the text is a verb followed by a plural noun.
        /// </summary>
        public static string ClearSuppressions {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Borrar Supresiones";
                    case Languages.Russian:
                        return "Очистить подавления";
                    default:
                        return "Clear Suppressions";
                }
            }
        }

        public static string ClearSuppressionsDefault {
            get {
                return "Clear Suppressions";
            }
        }

        /// <summary>
        /// Two-word label per language.
        /// </summary>
        public static string FieldName {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nombre del Campo";
                    case Languages.Russian:
                        return "Имя поля";
                    default:
                        return "Field Name";
                }
            }
        }

        public static string FieldNameDefault {
            get {
                return "Field Name";
            }
        }

        /// <summary>
        /// The first of the character-class labels that run through Punctuation, each a plain
        /// localized literal.
        /// </summary>
        public static string LeadingSpaces {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Espacios Principales";
                    case Languages.Russian:
                        return "Ведущие пробелы";
                    default:
                        return "Leading Spaces";
                }
            }
        }

        public static string LeadingSpacesDefault {
            get {
                return "Leading Spaces";
            }
        }

        /// <summary>
        /// Base word for LettersOnly and NumbersAndLetters, but neither of those reuses this
        /// property's text.
        /// </summary>
        public static string Letters {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Letras";
                    case Languages.Russian:
                        return "Букве";
                    default:
                        return "Letters";
                }
            }
        }

        public static string LettersDefault {
            get {
                return "Letters";
            }
        }

        /// <summary>
        /// The word Only is part of the literal in every branch.
        /// </summary>
        public static string LettersOnly {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Solo Letras";
                    case Languages.Russian:
                        return "Только буквы";
                    default:
                        return "Letters Only";
                }
            }
        }

        public static string LettersOnlyDefault {
            get {
                return "Letters Only";
            }
        }

        /// <summary>
        /// Base word for NumbersOnly. The Spanish text carries an accented ú.
        /// </summary>
        public static string Numbers {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Números";
                    case Languages.Russian:
                        return "Числа";
                    default:
                        return "Numbers";
                }
            }
        }

        public static string NumbersDefault {
            get {
                return "Numbers";
            }
        }

        /// <summary>
        /// Companion of LettersOnly with the same two-word shape in each language.
        /// </summary>
        public static string NumbersOnly {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Solo Números";
                    case Languages.Russian:
                        return "Только числа";
                    default:
                        return "Numbers Only";
                }
            }
        }

        public static string NumbersOnlyDefault {
            get {
                return "Numbers Only";
            }
        }

        /// <summary>
        /// Combined label with its own literal. The Spanish branch has no accent on Numeros, unlike
        /// the Numbers property.
        /// </summary>
        public static string NumbersAndLetters {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Numeros y letras";
                    case Languages.Russian:
                        return "Цифры и буквы";
                    default:
                        return "Numbers and Letters";
                }
            }
        }

        public static string NumbersAndLettersDefault {
            get {
                return "Numbers and Letters";
            }
        }

        /// <summary>
        /// Singular category label. ForPunctuations is a different, plural phrase.
        /// </summary>
        public static string Punctuation {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Puntuación";
                    case Languages.Russian:
                        return "Пунктуация";
                    default:
                        return "Punctuation";
                }
            }
        }

        public static string PunctuationDefault {
            get {
                return "Punctuation";
            }
        }

        /// <summary>
        /// The Russian branch keeps null in Latin letters inside the Cyrillic phrase.
        /// </summary>
        public static string IsNull {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Es nulo";
                    case Languages.Russian:
                        return "Имеет значение null";
                    default:
                        return "Is Null";
                }
            }
        }

        public static string IsNullDefault {
            get {
                return "Is Null";
            }
        }

        /// <summary>
        /// Statistic label. DistinctCount and InputsCount are separate literals.
        /// </summary>
        public static string Count {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Conteo";
                    case Languages.Russian:
                        return "Считать";
                    default:
                        return "Count";
                }
            }
        }

        public static string CountDefault {
            get {
                return "Count";
            }
        }

        /// <summary>
        /// Two-word statistic label in each language.
        /// </summary>
        public static string DistinctCount {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Recuento Distinto";
                    case Languages.Russian:
                        return "Различный счет";
                    default:
                        return "Distinct Count";
                }
            }
        }

        public static string DistinctCountDefault {
            get {
                return "Distinct Count";
            }
        }

        /// <summary>
        /// Label for the count or state of filled values. Its English Default is a single word.
        /// </summary>
        public static string Filled {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Completado";
                    case Languages.Russian:
                        return "Заполненный";
                    default:
                        return "Filled";
                }
            }
        }

        public static string FilledDefault {
            get {
                return "Filled";
            }
        }

        /// <summary>
        /// Paired with Invalid. Both are announced in sequence, Valid first.
        /// </summary>
        public static string Valid {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Valido";
                    case Languages.Russian:
                        return "Действительный";
                    default:
                        return "Valid";
                }
            }
        }

        public static string ValidDefault {
            get {
                return "Valid";
            }
        }

        /// <summary>
        /// Counterpart of Valid. Each branch negates in its own way rather than adding a prefix to
        /// Valid's text.
        /// </summary>
        public static string Invalid {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Invalido";
                    case Languages.Russian:
                        return "Недопустимый";
                    default:
                        return "Invalid";
                }
            }
        }

        public static string InvalidDefault {
            get {
                return "Invalid";
            }
        }

        /// <summary>
        /// Only the Spanish branch ends with a zero-width space (U+200B). Its Length is one more
        /// than the visible text: the 15 characters of Longitud Mínima give 16. Comparing it with a
        /// literal that lacks U+200B fails.
        /// </summary>
        public static string MinLenght {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Longitud Mínima\u200B";
                    case Languages.Russian:
                        return "Мин. длина";
                    default:
                        return "Min Lenght";
                }
            }
        }

        /// <summary>
        /// Matches the English branch of MinLenght, spelling included, and has no zero-width space.
        /// </summary>
        public static string MinLenghtDefault {
            get {
                return "Min Lenght";
            }
        }

        /// <summary>
        /// Unlike MinLenght, its Spanish branch has no trailing zero-width space, so the two paired
        /// labels differ in length by one more than their visible text suggests.
        /// </summary>
        public static string MaxLength {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Longitud Máxima";
                    case Languages.Russian:
                        return "Макс. длина";
                    default:
                        return "Max Length";
                }
            }
        }

        public static string MaxLengthDefault {
            get {
                return "Max Length";
            }
        }

        /// <summary>
        /// Single verb per language, used as a caption.
        /// </summary>
        public static string Confirm {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Confirmar";
                    case Languages.Russian:
                        return "Подтверждать";
                    default:
                        return "Confirm";
                }
            }
        }

        public static string ConfirmDefault {
            get {
                return "Confirm";
            }
        }

        /// <summary>
        /// The question mark is part of every literal, so no punctuation is added around it.
        /// </summary>
        public static string AreYouSure {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Esta seguro?";
                    case Languages.Russian:
                        return "Уверены ли вы?";
                    default:
                        return "Are You Sure?";
                }
            }
        }

        public static string AreYouSureDefault {
            get {
                return "Are You Sure?";
            }
        }

        /// <summary>
        /// Status sentence. Each branch carries its own capitalisation exactly as written.
        /// </summary>
        public static string DataIsReady {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "los datos estan listos";
                    case Languages.Russian:
                        return "Данные готовы";
                    default:
                        return "Data is Ready";
                }
            }
        }

        public static string DataIsReadyDefault {
            get {
                return "Data is Ready";
            }
        }

        /// <summary>
        /// Each branch ends in an exclamation mark inside the literal.
        /// </summary>
        public static string DataIsNot {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Los datos aún no están listos!";
                    case Languages.Russian:
                        return "Данные еще не готовы!";
                    default:
                        return "Data is not ready yet!";
                }
            }
        }

        public static string DataIsNotDefault {
            get {
                return "Data is not ready yet!";
            }
        }

        /// <summary>
        /// Single-word label per language.
        /// </summary>
        public static string Preview {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Avance";
                    case Languages.Russian:
                        return "Предварительный просмотр";
                    default:
                        return "Preview";
                }
            }
        }

        public static string PreviewDefault {
            get {
                return "Preview";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B). It is one character longer
        /// than the visible phrase, and a string comparison with the plain phrase fails.
        /// </summary>
        public static string Regex {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Expresiones Regulares\u200B";
                    case Languages.Russian:
                        return "Регулярное выражение";
                    default:
                        return "Regex";
                }
            }
        }

        public static string RegexDefault {
            get {
                return "Regex";
            }
        }

        /// <summary>
        /// Short verb label, distinct from CheckToSuppress, which is a full sentence.
        /// </summary>
        public static string Check {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Comprobar";
                    case Languages.Russian:
                        return "Проверять";
                    default:
                        return "Check";
                }
            }
        }

        public static string CheckDefault {
            get {
                return "Check";
            }
        }

        /// <summary>
        /// Two-word label with a matching Default.
        /// </summary>
        public static string InputsCount {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Conteo de entradas";
                    case Languages.Russian:
                        return "Количество входов";
                    default:
                        return "Inputs Count";
                }
            }
        }

        public static string InputsCountDefault {
            get {
                return "Inputs Count";
            }
        }

        /// <summary>
        /// Progressive-form label in English. The Spanish and Russian literals are whatever forms
        /// are written here.
        /// </summary>
        public static string Removing {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Eliminado";
                    case Languages.Russian:
                        return "Удаление";
                    default:
                        return "Removing";
                }
            }
        }

        public static string RemovingDefault {
            get {
                return "Removing";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B), so its Length exceeds the
        /// visible character count by one.
        /// </summary>
        public static string Replacements {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Remplazos\u200B";
                    case Languages.Russian:
                        return "Замены";
                    default:
                        return "Replacements";
                }
            }
        }

        public static string ReplacementsDefault {
            get {
                return "Replacements";
            }
        }

        /// <summary>
        /// The Spanish branch carries a trailing zero-width space, like several neighbouring option
        /// labels.
        /// </summary>
        public static string CaseType {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Tipo de Caso\u200B";
                    case Languages.Russian:
                        return "Тип корпуса";
                    default:
                        return "Case Type";
                }
            }
        }

        public static string CaseTypeDefault {
            get {
                return "Case Type";
            }
        }

        /// <summary>
        /// The Spanish branch holds two zero-width spaces, one after "Para " and one at the end.
        /// The visible Para Puntuaciones is 17 characters, but Length is 19.
        /// </summary>
        public static string ForPunctuations {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Para \u200BPuntuaciones\u200B";
                    case Languages.Russian:
                        return "Для знаков препинания";
                    default:
                        return "For Punctuations";
                }
            }
        }

        public static string ForPunctuationsDefault {
            get {
                return "For Punctuations";
            }
        }

        /// <summary>
        /// The Spanish branch has one trailing zero-width space, so its Length is one more than the
        /// visible phrase.
        /// </summary>
        public static string ForEmptyValues {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Para Valores Vacíos\u200B";
                    case Languages.Russian:
                        return "Для пустых значений";
                    default:
                        return "For Empty Values";
                }
            }
        }

        public static string ForEmptyValuesDefault {
            get {
                return "For Empty Values";
            }
        }

        /// <summary>
        /// The English text adds Characters, which the property name leaves out. The Spanish text
        /// ends with a zero-width space.
        /// </summary>
        public static string ForNonPrintable {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Para Carácteres no Imprimibles\u200B";
                    case Languages.Russian:
                        return "Для непечатаемых символов";
                    default:
                        return "For Non Printable Characters";
                }
            }
        }

        /// <summary>
        /// The full English phrase, equal to ForNonPrintable's default branch and free of
        /// zero-width spaces.
        /// </summary>
        public static string ForNonPrintableDefault {
            get {
                return "For Non Printable Characters";
            }
        }

        /// <summary>
        /// The Spanish literal holds two zero-width spaces, one before Os and one after it. The
        /// visible Ceros a Os is 10 characters, but Length is 12.
        /// </summary>
        public static string ZerosToOs {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ceros a \u200BOs\u200B";
                    case Languages.Russian:
                        return "Нули в О";
                    default:
                        return "Zeros to Os";
                }
            }
        }

        /// <summary>
        /// English form with no invisible characters, matching ZerosToOs's default branch.
        /// </summary>
        public static string ZerosToOsDefault {
            get {
                return "Zeros to Os";
            }
        }

        /// <summary>
        /// Reverse of ZerosToOs. Its Spanish branch has only one trailing zero-width space, so the
        /// pair differs in invisible characters too.
        /// </summary>
        public static string OsToZeros {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Os a Ceros\u200B";
                    case Languages.Russian:
                        return "О к нулям";
                    default:
                        return "Os to Zeros";
                }
            }
        }

        public static string OsToZerosDefault {
            get {
                return "Os to Zeros";
            }
        }

        /// <summary>
        /// The English text ends with Spaces, which the property name omits. The Spanish branch
        /// ends with a zero-width space.
        /// </summary>
        public static string NewLinesTo {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nuevas líneas a los espacios\u200B";
                    case Languages.Russian:
                        return "Новые строки в пробелы";
                    default:
                        return "New Lines to Spaces";
                }
            }
        }

        public static string NewLinesToDefault {
            get {
                return "New Lines to Spaces";
            }
        }

        /// <summary>
        /// Spanish ends with a zero-width space, like NewLinesTo just above.
        /// </summary>
        public static string TabsToSpaces {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Tabulaciones a espacios\u200B";
                    case Languages.Russian:
                        return "Вкладки в пробелы";
                    default:
                        return "Tabs to Spaces";
                }
            }
        }

        public static string TabsToSpacesDefault {
            get {
                return "Tabs to Spaces";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B).
        /// </summary>
        public static string Output {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Producción\u200B";
                    case Languages.Russian:
                        return "Выход";
                    default:
                        return "Output";
                }
            }
        }

        public static string OutputDefault {
            get {
                return "Output";
            }
        }

        /// <summary>
        /// The Spanish branch carries a trailing zero-width space. The text is a separate literal,
        /// not built from Columns.
        /// </summary>
        public static string ColumnsSelectionArea {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Área de selección de columnas\u200B";
                    case Languages.Russian:
                        return "Область выбора столбцов";
                    default:
                        return "Columns Selection Area";
                }
            }
        }

        public static string ColumnsSelectionAreaDefault {
            get {
                return "Columns Selection Area";
            }
        }

        /// <summary>
        /// The Spanish literal is plural and ends with a zero-width space, while English and
        /// Russian are singular.
        /// </summary>
        public static string Entry {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Entradas\u200B";
                    case Languages.Russian:
                        return "Вход";
                    default:
                        return "Entry";
                }
            }
        }

        public static string EntryDefault {
            get {
                return "Entry";
            }
        }

        /// <summary>
        /// The Spanish branch is the Spanish Matching word plus a trailing zero-width space. The
        /// two properties therefore compare unequal under Spanish though they display the same.
        /// </summary>
        public static string Match {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Coincidencia\u200B";
                    case Languages.Russian:
                        return "Совпадение";
                    default:
                        return "Match";
                }
            }
        }

        /// <summary>
        /// Single English word with no invisible characters.
        /// </summary>
        public static string MatchDefault {
            get {
                return "Match";
            }
        }

        /// <summary>
        /// Each branch ends with an exclamation mark inside the literal.
        /// </summary>
        public static string YouMustRun {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Primero debe ejecutar la transformación!";
                    case Languages.Russian:
                        return "Вы должны сначала запустить трансформацию!";
                    default:
                        return "You must run the transformation first!";
                }
            }
        }

        public static string YouMustRunDefault {
            get {
                return "You must run the transformation first!";
            }
        }

        /// <summary>
        /// The Spanish branch returns Selected's Spanish word plus a zero-width space (U+200B), so
        /// under Spanish the two differ only by that invisible character.
        /// </summary>
        public static string Selection {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Seleccionado\u200B";
                    case Languages.Russian:
                        return "Выбор";
                    default:
                        return "Selection";
                }
            }
        }

        public static string SelectionDefault {
            get {
                return "Selection";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space and uses the same Spanish term as
        /// GoldenRecordSelection, while Golden's Spanish text is a different word.
        /// </summary>
        public static string GoldenRecord {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Datos Maestros\u200B";
                    case Languages.Russian:
                        return "Золотой рекорд";
                    default:
                        return "Golden Record";
                }
            }
        }

        public static string GoldenRecordDefault {
            get {
                return "Golden Record";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B).
        /// </summary>
        public static string JoinFields {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Unir campos\u200B";
                    case Languages.Russian:
                        return "Присоединить поля";
                    default:
                        return "Join Fields";
                }
            }
        }

        public static string JoinFieldsDefault {
            get {
                return "Join Fields";
            }
        }

        /// <summary>
        /// Paired with RemoveSingleRule. Here the Spanish branch has no zero-width space, while
        /// RemoveSingleRule's does.
        /// </summary>
        public static string AddSingleRule {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Agregar Regla Única";
                    case Languages.Russian:
                        return "Добавить одно правило";
                    default:
                        return "Add Single Rule";
                }
            }
        }

        public static string AddSingleRuleDefault {
            get {
                return "Add Single Rule";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space, unlike AddSingleRule's, so the two
        /// paired captions differ in length beyond their visible text.
        /// </summary>
        public static string RemoveSingleRule {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Eliminar Regla Única\u200B";
                    case Languages.Russian:
                        return "Удалить одно правило";
                    default:
                        return "Remove Single Rule";
                }
            }
        }

        public static string RemoveSingleRuleDefault {
            get {
                return "Remove Single Rule";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space. RemoveRulesSet's Spanish branch does
        /// not, which is the reverse of the single-rule pair above.
        /// </summary>
        public static string AddRulesSet {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Agregar conjunto de reglas\u200B";
                    case Languages.Russian:
                        return "Добавить набор правил";
                    default:
                        return "Add Rules Set";
                }
            }
        }

        public static string AddRulesSetDefault {
            get {
                return "Add Rules Set";
            }
        }

        /// <summary>
        /// No zero-width space in any branch, unlike AddRulesSet.
        /// </summary>
        public static string RemoveRulesSet {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Eliminar conjunto de reglas";
                    case Languages.Russian:
                        return "Удалить набор правил";
                    default:
                        return "Remove Rules Set";
                }
            }
        }

        public static string RemoveRulesSetDefault {
            get {
                return "Remove Rules Set";
            }
        }

        /// <summary>
        /// Paired with FinalLevel. Both are two-word labels in every branch.
        /// </summary>
        public static string BlockingLevel {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nivel de Bloqueo";
                    case Languages.Russian:
                        return "Уровень блокировки";
                    default:
                        return "Blocking Level";
                }
            }
        }

        public static string BlockingLevelDefault {
            get {
                return "Blocking Level";
            }
        }

        /// <summary>
        /// Companion of BlockingLevel, announced right after it.
        /// </summary>
        public static string FinalLevel {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nivel Final";
                    case Languages.Russian:
                        return "Финальный уровень";
                    default:
                        return "Final Level";
                }
            }
        }

        public static string FinalLevelDefault {
            get {
                return "Final Level";
            }
        }

        /// <summary>
        /// The English text ends with Count, which the property name omits.
        /// </summary>
        public static string MaxZeroScores {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Recuento máximo de puntuaciones cero";
                    case Languages.Russian:
                        return "Максимальное количество нулевых очков";
                    default:
                        return "Max Zero Scores Count";
                }
            }
        }

        /// <summary>
        /// Full English phrase, equal to MaxZeroScores's default branch.
        /// </summary>
        public static string MaxZeroScoresDefault {
            get {
                return "Max Zero Scores Count";
            }
        }

        /// <summary>
        /// Like MaxZeroScores, the English text adds Count and the Russian text is the longest
        /// branch.
        /// </summary>
        public static string MaxEmptyColumn {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Recuento máximo de columnas vacías";
                    case Languages.Russian:
                        return "Максимальное количество пустых столбцов";
                    default:
                        return "Max Empty Column Count";
                }
            }
        }

        public static string MaxEmptyColumnDefault {
            get {
                return "Max Empty Column Count";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space. The Russian text is a two-word phrase.
        /// </summary>
        public static string Results {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Resultados\u200B";
                    case Languages.Russian:
                        return "Полученные результаты";
                    default:
                        return "Results";
                }
            }
        }

        public static string ResultsDefault {
            get {
                return "Results";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B).
        /// </summary>
        public static string ExactMatches {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Resultados Exactos\u200B";
                    case Languages.Russian:
                        return "Точные совпадения";
                    default:
                        return "Exact Matches";
                }
            }
        }

        public static string ExactMatchesDefault {
            get {
                return "Exact Matches";
            }
        }

        /// <summary>
        /// Base word for PairsCompact. Both Spanish branches end with a zero-width space, and they
        /// use different Spanish words for pairs.
        /// </summary>
        public static string Pairs {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Parejas\u200B";
                    case Languages.Russian:
                        return "Пары";
                    default:
                        return "Pairs";
                }
            }
        }

        public static string PairsDefault {
            get {
                return "Pairs";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space. The text does not reuse Pairs' literal.
        /// </summary>
        public static string PairsCompact {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Pares Compactos\u200B";
                    case Languages.Russian:
                        return "Пары компактные";
                    default:
                        return "Pairs Compact";
                }
            }
        }

        public static string PairsCompactDefault {
            get {
                return "Pairs Compact";
            }
        }

        /// <summary>
        /// Spanish ends with a zero-width space. Results and FinalResults are separate literals.
        /// </summary>
        public static string FinalResults {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Resultados Finales\u200B";
                    case Languages.Russian:
                        return "Окончательные результаты";
                    default:
                        return "Final Results";
                }
            }
        }

        public static string FinalResultsDefault {
            get {
                return "Final Results";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B). It is one of the
        /// selection-mode labels that run through ToUse.
        /// </summary>
        public static string None {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ninguno\u200B";
                    case Languages.Russian:
                        return "Никто";
                    default:
                        return "None";
                }
            }
        }

        public static string NoneDefault {
            get {
                return "None";
            }
        }

        /// <summary>
        /// Spanish ends with a zero-width space. Like None, it is announced under its own short
        /// name.
        /// </summary>
        public static string All {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Todos\u200B";
                    case Languages.Russian:
                        return "Все";
                    default:
                        return "All";
                }
            }
        }

        public static string AllDefault {
            get {
                return "All";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space.
        /// </summary>
        public static string Unique {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Unico\u200B";
                    case Languages.Russian:
                        return "Уникальный";
                    default:
                        return "Unique";
                }
            }
        }

        public static string UniqueDefault {
            get {
                return "Unique";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space. The text does not combine the Unique
        /// and Golden properties.
        /// </summary>
        public static string UniqueAndGolden {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Único y Maestro\u200B";
                    case Languages.Russian:
                        return "Уникальный и золотой";
                    default:
                        return "Unique and Golden";
                }
            }
        }

        public static string UniqueAndGoldenDefault {
            get {
                return "Unique and Golden";
            }
        }

        /// <summary>
        /// No zero-width space in any branch. The Spanish word differs from the term that
        /// GoldenRecord uses.
        /// </summary>
        public static string Golden {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Dorada";
                    case Languages.Russian:
                        return "Золотой";
                    default:
                        return "Golden";
                }
            }
        }

        public static string GoldenDefault {
            get {
                return "Golden";
            }
        }

        /// <summary>
        /// The Spanish branch is a single verb ending with a zero-width space, while English uses
        /// two words.
        /// </summary>
        public static string ToUse {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Usar\u200B";
                    case Languages.Russian:
                        return "Использовать";
                    default:
                        return "To Use";
                }
            }
        }

        public static string ToUseDefault {
            get {
                return "To Use";
            }
        }

        /// <summary>
        /// Paired with Dark as theme-name labels. This class only returns their text and holds no
        /// theme state.
        /// </summary>
        public static string Light {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Luz";
                    case Languages.Russian:
                        return "Свет";
                    default:
                        return "Light";
                }
            }
        }

        public static string LightDefault {
            get {
                return "Light";
            }
        }

        /// <summary>
        /// Companion of Light, announced right after it in the setter.
        /// </summary>
        public static string Dark {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Oscuro";
                    case Languages.Russian:
                        return "Темный";
                    default:
                        return "Dark";
                }
            }
        }

        public static string DarkDefault {
            get {
                return "Dark";
            }
        }

        /// <summary>
        /// Each branch carries its own closing punctuation, or none, exactly as written in the
        /// literal.
        /// </summary>
        public static string OnlyOneInstance {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Solo se permite una instancia!";
                    case Languages.Russian:
                        return "Допускается только один экземпляр";
                    default:
                        return "Only one instance is allowed!";
                }
            }
        }

        public static string OnlyOneInstanceDefault {
            get {
                return "Only one instance is allowed!";
            }
        }

        /// <summary>
        /// Two-word label in every branch.
        /// </summary>
        public static string DuplicateRecords {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Registros Duplicados";
                    case Languages.Russian:
                        return "Дубликаты записей";
                    default:
                        return "Duplicate Records";
                }
            }
        }

        public static string DuplicateRecordsDefault {
            get {
                return "Duplicate Records";
            }
        }

        /// <summary>
        /// The property name stops at In, but the text in every branch is a complete phrase ending
        /// with the project noun.
        /// </summary>
        public static string TotalRecordsIn {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Total de registros en el proyecto";
                    case Languages.Russian:
                        return "Всего записей в проекте";
                    default:
                        return "Total records in the project";
                }
            }
        }

        public static string TotalRecordsInDefault {
            get {
                return "Total records in the project";
            }
        }

        /// <summary>
        /// The English text ends with "at a time", which the name shortens to At.
        /// </summary>
        public static string MaxUsersAt {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Máximo de usuarios a la vez";
                    case Languages.Russian:
                        return "Максимальное количество пользователей одновременно";
                    default:
                        return "Max users at a time";
                }
            }
        }

        public static string MaxUsersAtDefault {
            get {
                return "Max users at a time";
            }
        }

        /// <summary>
        /// Three-word phrase in English, equal to its Default.
        /// </summary>
        public static string PeriodInDays {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Periodo en días";
                    case Languages.Russian:
                        return "Период в днях";
                    default:
                        return "Period in days";
                }
            }
        }

        public static string PeriodInDaysDefault {
            get {
                return "Period in days";
            }
        }

        /// <summary>
        /// The name ends at Per, but every branch includes the project noun after it.
        /// </summary>
        public static string MaxRecordsPer {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Registros máximos por proyecto";
                    case Languages.Russian:
                        return "Максимальное количество записей на проект";
                    default:
                        return "Max records per project";
                }
            }
        }

        public static string MaxRecordsPerDefault {
            get {
                return "Max records per project";
            }
        }

        /// <summary>
        /// Single verb label with a matching Default.
        /// </summary>
        public static string Calculate {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Calcular";
                    case Languages.Russian:
                        return "Вычислять";
                    default:
                        return "Calculate";
                }
            }
        }

        public static string CalculateDefault {
            get {
                return "Calculate";
            }
        }

        /// <summary>
        /// Single noun label. This class does no number or currency formatting.
        /// </summary>
        public static string Price {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Precio";
                    case Languages.Russian:
                        return "Цена";
                    default:
                        return "Price";
                }
            }
        }

        public static string PriceDefault {
            get {
                return "Price";
            }
        }

        /// <summary>
        /// Lowercase in every branch, unlike most labels here. Whatever text surrounds it has to
        /// supply any capitalisation.
        /// </summary>
        public static string Connected {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "conectado";
                    case Languages.Russian:
                        return "связанный";
                    default:
                        return "connected";
                }
            }
        }

        public static string ConnectedDefault {
            get {
                return "connected";
            }
        }

        /// <summary>
        /// Lowercase negation of Connected in each language, written as a separate literal.
        /// </summary>
        public static string NotConnected {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "no conectado";
                    case Languages.Russian:
                        return "не связанный";
                    default:
                        return "not connected";
                }
            }
        }

        public static string NotConnectedDefault {
            get {
                return "not connected";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B).
        /// </summary>
        public static string Keys {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Teclas\u200B";
                    case Languages.Russian:
                        return "Ключи";
                    default:
                        return "Keys";
                }
            }
        }

        public static string KeysDefault {
            get {
                return "Keys";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space. It is a separate phrase, not Price
        /// joined to another word.
        /// </summary>
        public static string PriceCalculator {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Calculador de Precios\u200B";
                    case Languages.Russian:
                        return "Калькулятор цен";
                    default:
                        return "Price Calculator";
                }
            }
        }

        public static string PriceCalculatorDefault {
            get {
                return "Price Calculator";
            }
        }

        /// <summary>
        /// The Spanish branch ends with a zero-width space (U+200B).
        /// </summary>
        public static string History {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Historia\u200B";
                    case Languages.Russian:
                        return "История";
                    default:
                        return "History";
                }
            }
        }

        public static string HistoryDefault {
            get {
                return "History";
            }
        }

        /// <summary>
        /// The Spanish branch is a question, while English and Russian are noun phrases.
        /// UserFeedbackDefault returns the English noun phrase.
        /// </summary>
        public static string UserFeedback {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Sugerencias o Mejoramientos?";
                    case Languages.Russian:
                        return "Отзывы пользователей";
                    default:
                        return "User Feedback";
                }
            }
        }

        public static string UserFeedbackDefault {
            get {
                return "User Feedback";
            }
        }

        /// <summary>
        /// Each branch is a short phrase, and the Default equals the English one.
        /// </summary>
        public static string OnLineSurvey {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Encuesta en línea";
                    case Languages.Russian:
                        return "Он-лайн съемка";
                    default:
                        return "On line survey";
                }
            }
        }

        public static string OnLineSurveyDefault {
            get {
                return "On line survey";
            }
        }

        /// <summary>
        /// Instruction text. None of the branches ends with punctuation.
        /// </summary>
        public static string PasteKeyHere {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Pegar clave aquí";
                    case Languages.Russian:
                        return "Вставьте ключ сюда";
                    default:
                        return "Paste Key Here";
                }
            }
        }

        public static string PasteKeyHereDefault {
            get {
                return "Paste Key Here";
            }
        }

        /// <summary>
        /// Single noun label per language.
        /// </summary>
        public static string Subscription {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Suscripción";
                    case Languages.Russian:
                        return "Подписка";
                    default:
                        return "Subscription";
                }
            }
        }

        public static string SubscriptionDefault {
            get {
                return "Subscription";
            }
        }

        /// <summary>
        /// Differs from ConnectionString, which is announced last in the setter. Both are
        /// independent literals.
        /// </summary>
        public static string Connection {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Conexión";
                    case Languages.Russian:
                        return "Связь";
                    default:
                        return "Connection";
                }
            }
        }

        public static string ConnectionDefault {
            get {
                return "Connection";
            }
        }

        /// <summary>
        /// Generic add caption. AddSingleRule and AddRulesSet do not build on this text.
        /// </summary>
        public static string Add {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Agregar";
                    case Languages.Russian:
                        return "Добавлять";
                    default:
                        return "Add";
                }
            }
        }

        public static string AddDefault {
            get {
                return "Add";
            }
        }

        /// <summary>
        /// Generic remove caption, separate from the rule-specific remove labels.
        /// </summary>
        public static string Remove {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Eliminar";
                    case Languages.Russian:
                        return "Убирать";
                    default:
                        return "Remove";
                }
            }
        }

        public static string RemoveDefault {
            get {
                return "Remove";
            }
        }

        /// <summary>
        /// Generic close caption with a matching Default.
        /// </summary>
        public static string Close {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Cerrar";
                    case Languages.Russian:
                        return "Закрывать";
                    default:
                        return "Close";
                }
            }
        }

        public static string CloseDefault {
            get {
                return "Close";
            }
        }

        /// <summary>
        /// A full sentence in each branch. It stays a single literal, so no word order is assembled
        /// at run time.
        /// </summary>
        public static string BellowThisLevel {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "A continuación, este puntaje de nivel para sus columnas se establecerá en cero";
                    case Languages.Russian:
                        return "Ниже этот уровень оценки для его колонок будет равен нулю";
                    default:
                        return "Bellow this level score for his columns will be set to zero";
                }
            }
        }

        /// <summary>
        /// The long English sentence, equal character for character to BellowThisLevel's default
        /// branch.
        /// </summary>
        public static string BellowThisLevelDefault {
            get {
                return "Bellow this level score for his columns will be set to zero";
            }
        }

        /// <summary>
        /// Sentence-length hint. Every branch is one literal without a final period.
        /// </summary>
        public static string AllColumnsFor {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Todas las columnas para la coincidencia cruzada entre sí deben tener un ID de columna cruzada común";
                    case Languages.Russian:
                        return "Все столбцы для перекрестного сопоставления друг с другом должны иметь общий идентификатор перекрестного столбца";
                    default:
                        return "All columns for cross match against each other should have common cross column ID";
                }
            }
        }

        public static string AllColumnsForDefault {
            get {
                return "All columns for cross match against each other should have common cross column ID";
            }
        }

        /// <summary>
        /// Sentence per language with no closing punctuation.
        /// </summary>
        public static string MustHaveA {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Debe tener una puntuación superior al nivel difuso";
                    case Languages.Russian:
                        return "Должен иметь балл больше нечеткого уровня";
                    default:
                        return "Must have a score greater than fuzzy level";
                }
            }
        }

        public static string MustHaveADefault {
            get {
                return "Must have a score greater than fuzzy level";
            }
        }

        /// <summary>
        /// Phrase-length hint per language.
        /// </summary>
        public static string EmptyValueNot {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Valor vacío que no reduce una puntuación";
                    case Languages.Russian:
                        return "Пустое значение, не снижающее оценку";
                    default:
                        return "Empty value not lowering a score";
                }
            }
        }

        public static string EmptyValueNotDefault {
            get {
                return "Empty value not lowering a score";
            }
        }

        /// <summary>
        /// Phrase-length hint. The Spanish text is a complete comparison phrase.
        /// </summary>
        public static string CompareValuesAs {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Comparar valores como números, no como texto";
                    case Languages.Russian:
                        return "Сравнение значений в виде чисел, а не текста";
                    default:
                        return "Compare values as numbers not text";
                }
            }
        }

        public static string CompareValuesAsDefault {
            get {
                return "Compare values as numbers not text";
            }
        }

        /// <summary>
        /// Long hint sentence. The Russian branch is the longest of the three.
        /// </summary>
        public static string GivesMoreFavourable {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Da calificaciones más favorables a las cadenas que coinciden desde el principio";
                    case Languages.Russian:
                        return "Дает более благоприятные оценки строкам, которые совпадают с самого начала";
                    default:
                        return "Gives more favourable ratings to strings that match from the beginning";
                }
            }
        }

        public static string GivesMoreFavourableDefault {
            get {
                return "Gives more favourable ratings to strings that match from the beginning";
            }
        }

        /// <summary>
        /// Sample names and the number 1.0 sit inside the literals, so the number keeps its dot
        /// separator in every language; no culture-based formatting is applied. The Russian branch
        /// spells the names in Cyrillic.
        /// </summary>
        public static string WordsOrderDoes {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "El orden de las palabras no importa. Jhon Smith iguala a Smith Jhon 1.0";
                    case Languages.Russian:
                        return "Порядок слов не имеет значения. Джон Смит соответствует Смиту Джону 1.0";
                    default:
                        return "Words order does not matter. Jhon Smith matches Smith Jhon 1.0";
                }
            }
        }

        public static string WordsOrderDoesDefault {
            get {
                return "Words order does not matter. Jhon Smith matches Smith Jhon 1.0";
            }
        }

        /// <summary>
        /// Each branch holds a comma inside the sentence and no final period.
        /// </summary>
        public static string IfScoreIs {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Si la puntuación es mejor con esta columna úsela, de lo contrario ignore";
                    case Languages.Russian:
                        return "Если оценка лучше с этим столбцом, используйте его, в противном случае игнорируйте";
                    default:
                        return "If score is better with this column use it, otherwise ignore";
                }
            }
        }

        public static string IfScoreIsDefault {
            get {
                return "If score is better with this column use it, otherwise ignore";
            }
        }

        /// <summary>
        /// Two sentences per branch, each ending with a period inside the literal.
        /// </summary>
        public static string ProbabilisticMatchingRare {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Emparejamiento probabilístico. Los valores raros aumentan la puntuación y los valores repetidos la están cortando.";
                    case Languages.Russian:
                        return "Вероятностное соответствие. Редкие значения повышают оценку, а повторяющиеся значения отсекают ее.";
                    default:
                        return "Probabilistic matching. Rare values boost the score and repeated values are cutting it off.";
                }
            }
        }

        /// <summary>
        /// Full two-sentence English text, equal to ProbabilisticMatchingRare's default branch.
        /// </summary>
        public static string ProbabilisticMatchingRareDefault {
            get {
                return "Probabilistic matching. Rare values boost the score and repeated values are cutting it off.";
            }
        }

        /// <summary>
        /// Three sentences per branch, with a literal asterisk in each. The asterisk is plain text
        /// and has no special meaning to this code.
        /// </summary>
        public static string DifferentTypesOf {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Diferentes tipos de algoritmos de coincidencia difusa. * denota normalización de Jaro. Para obtener más información, consulte la ayuda.";
                    case Languages.Russian:
                        return "Различные типы алгоритмов нечеткого сопоставления. * обозначает нормализацию Яро. Дополнительные сведения см. в справке.";
                    default:
                        return "Different types of fuzzy matching algorithms. * denotes Jaro normalization. For more details see help.";
                }
            }
        }

        public static string DifferentTypesOfDefault {
            get {
                return "Different types of fuzzy matching algorithms. * denotes Jaro normalization. For more details see help.";
            }
        }

        /// <summary>
        /// Sentence per language with no final period.
        /// </summary>
        public static string CheckToSuppress {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Comprobar para suprimir filas del origen de datos";
                    case Languages.Russian:
                        return "Проверка на подавление строк из источника данных";
                    default:
                        return "Check to suppress rows from the data source";
                }
            }
        }

        public static string CheckToSuppressDefault {
            get {
                return "Check to suppress rows from the data source";
            }
        }

        /// <summary>
        /// Each branch ends with its own period and contains a comma between the two clauses.
        /// </summary>
        public static string ThereAreActive {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Hay trabajos activos, el proyecto no se puede cerrar.";
                    case Languages.Russian:
                        return "Есть активные вакансии, проект не может быть закрыт.";
                    default:
                        return "There are active jobs, project cannot be closed.";
                }
            }
        }

        public static string ThereAreActiveDefault {
            get {
                return "There are active jobs, project cannot be closed.";
            }
        }

        /// <summary>
        /// The Spanish branch includes a definite article, so it is not a bare one-word noun like
        /// the English and Russian texts.
        /// </summary>
        public static string Project {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "El proyecto";
                    case Languages.Russian:
                        return "Проект";
                    default:
                        return "Project";
                }
            }
        }

        public static string ProjectDefault {
            get {
                return "Project";
            }
        }

        /// <summary>
        /// Lowercase in every branch and without a subject, so it reads as the tail of a sentence
        /// that some other text begins.
        /// </summary>
        public static string IsAlreadyActive {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "ya está activo";
                    case Languages.Russian:
                        return "уже активен";
                    default:
                        return "is already active";
                }
            }
        }

        public static string IsAlreadyActiveDefault {
            get {
                return "is already active";
            }
        }

        /// <summary>
        /// Each branch ends with a colon inside the literal.
        /// </summary>
        public static string EnterProjectName {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Introduzca el nombre del proyecto:";
                    case Languages.Russian:
                        return "Введите название проекта:";
                    default:
                        return "Enter project name:";
                }
            }
        }

        public static string EnterProjectNameDefault {
            get {
                return "Enter project name:";
            }
        }

        /// <summary>
        /// Two-word caption per language.
        /// </summary>
        public static string HideProgress {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ocultar progreso";
                    case Languages.Russian:
                        return "Скрыть ход выполнения";
                    default:
                        return "Hide progress";
                }
            }
        }

        public static string HideProgressDefault {
            get {
                return "Hide progress";
            }
        }

        /// <summary>
        /// Ends with a colon in every branch. It is independent of Records and Limit.
        /// </summary>
        public static string RecordsLimit {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Límite de registros:";
                    case Languages.Russian:
                        return "Лимит записей:";
                    default:
                        return "Records limit:";
                }
            }
        }

        public static string RecordsLimitDefault {
            get {
                return "Records limit:";
            }
        }

        /// <summary>
        /// Single-word caption. Warning is a separate property with its own text.
        /// </summary>
        public static string Alert {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Alerta";
                    case Languages.Russian:
                        return "Тревога";
                    default:
                        return "Alert";
                }
            }
        }

        public static string AlertDefault {
            get {
                return "Alert";
            }
        }

        /// <summary>
        /// Generic warning caption. WarningAfterYou carries its own "Warning:" prefix inside its
        /// literal and does not reuse this text.
        /// </summary>
        public static string Warning {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Advertencia";
                    case Languages.Russian:
                        return "Предупреждение";
                    default:
                        return "Warning";
                }
            }
        }

        public static string WarningDefault {
            get {
                return "Warning";
            }
        }

        /// <summary>
        /// Lowercase fragment in every branch with no subject, like IsAlreadyActive.
        /// </summary>
        public static string AlreadyExists {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "ya existe";
                    case Languages.Russian:
                        return "уже существует";
                    default:
                        return "already exists";
                }
            }
        }

        public static string AlreadyExistsDefault {
            get {
                return "already exists";
            }
        }

        /// <summary>
        /// The apostrophe needs no escape inside a regular double-quoted C# literal. Only the
        /// English branch contains one.
        /// </summary>
        public static string YouDidntAgree {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "No estuvo de acuerdo con el costo de exportación";
                    case Languages.Russian:
                        return "Вы не договорились об экспортной стоимости";
                    default:
                        return "You didn't agree on export cost";
                }
            }
        }

        public static string YouDidntAgreeDefault {
            get {
                return "You didn't agree on export cost";
            }
        }

        /// <summary>
        /// Single noun label with a matching Default.
        /// </summary>
        public static string Description {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Descripción";
                    case Languages.Russian:
                        return "Описание";
                    default:
                        return "Description";
                }
            }
        }

        public static string DescriptionDefault {
            get {
                return "Description";
            }
        }

        /// <summary>
        /// The property name matches System.Text.Encoding. Code added inside this class that writes
        /// Encoding unqualified binds to this string property.
        /// </summary>
        public static string Encoding {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Codificación";
                    case Languages.Russian:
                        return "Кодировка";
                    default:
                        return "Encoding";
                }
            }
        }

        public static string EncodingDefault {
            get {
                return "Encoding";
            }
        }

        /// <summary>
        /// Single noun label. The Spanish and Russian words differ in ending from the English one.
        /// </summary>
        public static string Nomenclator {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nomenclatura";
                    case Languages.Russian:
                        return "Номенклатура";
                    default:
                        return "Nomenclator";
                }
            }
        }

        public static string NomenclatorDefault {
            get {
                return "Nomenclator";
            }
        }

        /// <summary>
        /// Two-word label with a matching Default.
        /// </summary>
        public static string MaxWords {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Max Palabras";
                    case Languages.Russian:
                        return "Макс количество слов";
                    default:
                        return "Max Words";
                }
            }
        }

        public static string MaxWordsDefault {
            get {
                return "Max Words";
            }
        }

        /// <summary>
        /// Plural noun label. This class does not define or return any separator characters.
        /// </summary>
        public static string Separators {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Separadores";
                    case Languages.Russian:
                        return "Разделители";
                    default:
                        return "Separators";
                }
            }
        }

        public static string SeparatorsDefault {
            get {
                return "Separators";
            }
        }

        /// <summary>
        /// Three-word phrase per language.
        /// </summary>
        public static string IncludedInEnrichment {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Incluido en el enriquecimiento";
                    case Languages.Russian:
                        return "Включено в обогащение";
                    default:
                        return "Included In Enrichment";
                }
            }
        }

        public static string IncludedInEnrichmentDefault {
            get {
                return "Included In Enrichment";
            }
        }

        /// <summary>
        /// Single verb label. IncludedInEnrichment is a separate phrase.
        /// </summary>
        public static string Enrich {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Enriquecer";
                    case Languages.Russian:
                        return "Обогащать";
                    default:
                        return "Enrich";
                }
            }
        }

        public static string EnrichDefault {
            get {
                return "Enrich";
            }
        }

        /// <summary>
        /// Single noun label, separate from RecordsLimit.
        /// </summary>
        public static string Limit {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Límite";
                    case Languages.Russian:
                        return "Предел";
                    default:
                        return "Limit";
                }
            }
        }

        public static string LimitDefault {
            get {
                return "Limit";
            }
        }

        /// <summary>
        /// Single word per language. ClearSuppressions does not reuse this text.
        /// </summary>
        public static string Clear {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Claro";
                    case Languages.Russian:
                        return "Ясный";
                    default:
                        return "Clear";
                }
            }
        }

        public static string ClearDefault {
            get {
                return "Clear";
            }
        }

        /// <summary>
        /// Single noun label with a matching Default.
        /// </summary>
        public static string Substitution {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Sustitución";
                    case Languages.Russian:
                        return "Замена";
                    default:
                        return "Substitution";
                }
            }
        }

        public static string SubstitutionDefault {
            get {
                return "Substitution";
            }
        }

        /// <summary>
        /// Two-word label. It does not reuse New.
        /// </summary>
        public static string NewColumn {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Nueva columna";
                    case Languages.Russian:
                        return "Новый столбец";
                    default:
                        return "New column";
                }
            }
        }

        public static string NewColumnDefault {
            get {
                return "New column";
            }
        }

        /// <summary>
        /// Phrase label. The Russian branch is a single verb.
        /// </summary>
        public static string ToRemove {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Para eliminar";
                    case Languages.Russian:
                        return "Удалять";
                    default:
                        return "To remove";
                }
            }
        }

        public static string ToRemoveDefault {
            get {
                return "To remove";
            }
        }

        /// <summary>
        /// Single noun label per language.
        /// </summary>
        public static string Priority {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Prioridad";
                    case Languages.Russian:
                        return "Приоритет";
                    default:
                        return "Priority";
                }
            }
        }

        public static string PriorityDefault {
            get {
                return "Priority";
            }
        }

        /// <summary>
        /// Message sentence without a final period in any branch.
        /// </summary>
        public static string ThereIsAlready {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Ya hay una transacción activa";
                    case Languages.Russian:
                        return "Уже есть активная транзакция";
                    default:
                        return "There is already an active transaction";
                }
            }
        }

        public static string ThereIsAlreadyDefault {
            get {
                return "There is already an active transaction";
            }
        }

        /// <summary>
        /// The name differs from the C# lock keyword only by its capital letter. C# is
        /// case-sensitive, so this is an ordinary identifier.
        /// </summary>
        public static string Lock {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Cerradura";
                    case Languages.Russian:
                        return "Замок";
                    default:
                        return "Lock";
                }
            }
        }

        public static string LockDefault {
            get {
                return "Lock";
            }
        }

        /// <summary>
        /// Counterpart of Lock, announced right after it in the setter.
        /// </summary>
        public static string Unlock {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Abrir";
                    case Languages.Russian:
                        return "Отпирать";
                    default:
                        return "Unlock";
                }
            }
        }

        public static string UnlockDefault {
            get {
                return "Unlock";
            }
        }

        /// <summary>
        /// Each branch starts with its own localized warning word and a colon. The whole message is
        /// one literal.
        /// </summary>
        public static string WarningAfterYou {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Advertencia: Después de desbloquear este nodo, se eliminarán todos los datos derivados de él";
                    case Languages.Russian:
                        return "Предупреждение: После разблокировки этого узла все данные, полученные из него, будут удалены";
                    default:
                        return "Warning: After you unlock this node all data derived from it will be deleted";
                }
            }
        }

        public static string WarningAfterYouDefault {
            get {
                return "Warning: After you unlock this node all data derived from it will be deleted";
            }
        }

        /// <summary>
        /// Full sentence without a final period, and without the warning prefix that
        /// WarningAfterYou carries.
        /// </summary>
        public static string AfterYouDelete {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Después de eliminar esta conexión, se eliminarán todos los datos derivados de ella";
                    case Languages.Russian:
                        return "После того, как вы удалите это соединение, все данные, полученные от него, будут удалены";
                    default:
                        return "After you delete this connection all data derived from it will be deleted";
                }
            }
        }

        public static string AfterYouDeleteDefault {
            get {
                return "After you delete this connection all data derived from it will be deleted";
            }
        }

        /// <summary>
        /// Each branch ends with a period inside the literal.
        /// </summary>
        public static string MatchingNodeMust {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "El nodo coincidente debe desbloquearse primero.";
                    case Languages.Russian:
                        return "Соответствующий узел должен быть разблокирован в первую очередь.";
                    default:
                        return "Matching node must be unlocked first.";
                }
            }
        }

        public static string MatchingNodeMustDefault {
            get {
                return "Matching node must be unlocked first.";
            }
        }

        /// <summary>
        /// Follows the same per-language switch as its neighbours, with a distinct literal in each
        /// branch. BrbaPropertyEventArgs announces it under the name "Brba".
        /// </summary>
        public static string Brba {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "jojo";
                    case Languages.Russian:
                        return "brgljez";
                    default:
                        return "brba";
                }
            }
        }

        /// <summary>
        /// Returns the same literal as Brba's default branch.
        /// </summary>
        public static string BrbaDefault {
            get {
                return "brba";
            }
        }

        /// <summary>
        /// The longest texts in the class: two sentences per branch, each stored as one literal
        /// ending with a period.
        /// </summary>
        public static string ValidLicenseIs {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Se requiere una licencia válida para la exportación y el tiempo de visualización está restringido. La intención es mostrar la capacidad y el rendimiento del software sin otras limitaciones.";
                    case Languages.Russian:
                        return "Для экспорта требуется действующая лицензия, а время просмотра ограничено. Цель состоит в том, чтобы показать возможности и производительность программного обеспечения без каких-либо других ограничений.";
                    default:
                        return "Valid license is required for export and view time is restricted. Intention is to show the capability and performance of software without other limitations.";
                }
            }
        }

        /// <summary>
        /// The full two-sentence English text, equal to ValidLicenseIs's default branch.
        /// </summary>
        public static string ValidLicenseIsDefault {
            get {
                return "Valid license is required for export and view time is restricted. Intention is to show the capability and performance of software without other limitations.";
            }
        }

        /// <summary>
        /// Two-word label per language. It does not reuse Time.
        /// </summary>
        public static string SpentTime {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Pasar tiempo";
                    case Languages.Russian:
                        return "Затраченное время";
                    default:
                        return "Spent time";
                }
            }
        }

        public static string SpentTimeDefault {
            get {
                return "Spent time";
            }
        }

        /// <summary>
        /// Companion of SpentTime, announced right after it.
        /// </summary>
        public static string RemainingTime {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Tiempo restante";
                    case Languages.Russian:
                        return "Оставшееся время";
                    default:
                        return "Remaining time";
                }
            }
        }

        public static string RemainingTimeDefault {
            get {
                return "Remaining time";
            }
        }

        /// <summary>
        /// Paired with Resume, announced one after the other in the setter.
        /// </summary>
        public static string Pause {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Pausa";
                    case Languages.Russian:
                        return "Пауза";
                    default:
                        return "Pause";
                }
            }
        }

        public static string PauseDefault {
            get {
                return "Pause";
            }
        }

        /// <summary>
        /// Counterpart of Pause with a matching Default.
        /// </summary>
        public static string Resume {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Reanudar";
                    case Languages.Russian:
                        return "Продолжить";
                    default:
                        return "Resume";
                }
            }
        }

        public static string ResumeDefault {
            get {
                return "Resume";
            }
        }

        /// <summary>
        /// Each branch ends with a colon, as with EnterProjectName and RecordsLimit.
        /// </summary>
        public static string MoreTimeWill {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Se añadirá más tiempo en:";
                    case Languages.Russian:
                        return "Время будет добавлено через:";
                    default:
                        return "More time will be added in:";
                }
            }
        }

        public static string MoreTimeWillDefault {
            get {
                return "More time will be added in:";
            }
        }

        /// <summary>
        /// The Spanish and English branches return the same word, so under Spanish the text matches
        /// English while Russian differs.
        /// </summary>
        public static string Visible {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Visible";
                    case Languages.Russian:
                        return "Видимый";
                    default:
                        return "Visible";
                }
            }
        }

        public static string VisibleDefault {
            get {
                return "Visible";
            }
        }

        /// <summary>
        /// Each branch is a full sentence ending with a period.
        /// </summary>
        public static string AllRecordsIn {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Todos los registros del grupo deben ser similares.";
                    case Languages.Russian:
                        return "Все записи в группе должны быть одинаковыми.";
                    default:
                        return "All records in group must be similar.";
                }
            }
        }

        public static string AllRecordsInDefault {
            get {
                return "All records in group must be similar.";
            }
        }

        /// <summary>
        /// Three-word phrase per language.
        /// </summary>
        public static string OverwriteMultipleRecords {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Sobrescribir varios registros";
                    case Languages.Russian:
                        return "Перезаписать несколько записей";
                    default:
                        return "Overwrite multiple records";
                }
            }
        }

        public static string OverwriteMultipleRecordsDefault {
            get {
                return "Overwrite multiple records";
            }
        }

        /// <summary>
        /// The last localized property. Its notification is also the last one the setter raises.
        /// </summary>
        public static string ConnectionString {
            get {
                switch (Language) {
                    case Languages.Spanish:
                        return "Cadena de conexión";
                    case Languages.Russian:
                        return "Строка подключения";
                    default:
                        return "Connection string";
                }
            }
        }

        /// <summary>
        /// Returns the same literal as ConnectionString's default branch.
        /// </summary>
        public static string ConnectionStringDefault {
            get {
                return "Connection string";
            }
        }

        /// <summary>
        /// Every localized property reads the current language through this accessor, so changing
        /// the backing field directly would skip all notifications.
        /// </summary>
        public static Languages Language {
            get {
                return language;
            }
            // There is no equality check: assigning the current value again still raises every
            // notification below. If a handler throws, the exception leaves the setter and the
            // remaining notifications are not raised, although the new language is already stored.
            set {
                // Stored before any event is raised, so a handler that reads any property gets the
                // text for the new language.
                language = value;
                // The ?. operator re-reads the event field on each line, so with no subscribers
                // every line is a no-op. Handlers run synchronously on the thread that assigned
                // Language, in subscription order, for each name in turn.
                StaticPropertyChanged?.Invoke(null, FilePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ViewPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NewProjectPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SavePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LoadPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LoadJsonPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LoadCsvPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SaveJsonPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SaveCsvPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ErrorListPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ToolBoxPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SolutionExplorerPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LicensingPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ApplicationSettingsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, WindowPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ThemePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SearchABlockPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DataSourcePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TransformationPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ProfilersuppressorPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MatchingPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TextPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ExcelPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SqlServerPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PostgresqlPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, OraclePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TextFilePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DragPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ExportPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NamePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ActivePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CreatedPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ModifiedPropertyEventArgs);
                // This name has to match the property exactly, as ViewGalleriesPropertyEventArgs'
                // own comment requires.
                StaticPropertyChanged?.Invoke(null, ViewGalleriesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SettingsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, HasHeadersPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ImportPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RenamePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SheetPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TimePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PhasePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, FinishedPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RecordsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SecPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CopyingDataPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AcquiringSchemaPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CopyTablePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CancelPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RunMatchingPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LinkDataSourcesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MatchingRulesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, GoldenRecordSelectionPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, BuildingGoldenRecordPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MoveUpPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MoveDownPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DetermineAndBuildPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, BetweenDataSourcesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, InsideDataSourcesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TransBlockPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, BasicPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MergePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PersonPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AddressPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, UsAddressPropertyEventArgs);
                // Raised separately from Profilersuppressor's notification, since the two are
                // independent properties.
                StaticPropertyChanged?.Invoke(null, ProffsuppPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SelectedPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ColumnsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RunProfilerPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DatePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NewPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TypePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, GivenPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CommonPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, FirstInitialPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, GoesByMiddlePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, InitialsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MiddleNamesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MiddleNamePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SurnamesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SurnamePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SuffixPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SuppressRecordsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ClearSuppressionsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, FieldNamePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LeadingSpacesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LettersPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LettersOnlyPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NumbersPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NumbersOnlyPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NumbersAndLettersPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PunctuationPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, IsNullPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CountPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DistinctCountPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, FilledPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ValidPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, InvalidPropertyEventArgs);
                // Announces MinLenght under the name spelled exactly as the property is.
                StaticPropertyChanged?.Invoke(null, MinLenghtPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MaxLengthPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ConfirmPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AreYouSurePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DataIsReadyPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DataIsNotPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PreviewPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RegexPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CheckPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, InputsCountPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RemovingPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ReplacementsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CaseTypePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ForPunctuationsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ForEmptyValuesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ForNonPrintablePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ZerosToOsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, OsToZerosPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NewLinesToPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TabsToSpacesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, OutputPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ColumnsSelectionAreaPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, EntryPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MatchPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, YouMustRunPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SelectionPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, GoldenRecordPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, JoinFieldsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AddSingleRulePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RemoveSingleRulePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AddRulesSetPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RemoveRulesSetPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, BlockingLevelPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, FinalLevelPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MaxZeroScoresPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MaxEmptyColumnPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ResultsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ExactMatchesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PairsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PairsCompactPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, FinalResultsPropertyEventArgs);
                // The selection-mode labels None through ToUse are announced here in declaration
                // order.
                StaticPropertyChanged?.Invoke(null, NonePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AllPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, UniquePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, UniqueAndGoldenPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, GoldenPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ToUsePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LightPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DarkPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, OnlyOneInstancePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DuplicateRecordsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, TotalRecordsInPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MaxUsersAtPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PeriodInDaysPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MaxRecordsPerPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CalculatePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PricePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ConnectedPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NotConnectedPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, KeysPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PriceCalculatorPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, HistoryPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, UserFeedbackPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, OnLineSurveyPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PasteKeyHerePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SubscriptionPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ConnectionPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AddPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RemovePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ClosePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, BellowThisLevelPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AllColumnsForPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MustHaveAPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, EmptyValueNotPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CompareValuesAsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, GivesMoreFavourablePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, WordsOrderDoesPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, IfScoreIsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ProbabilisticMatchingRarePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DifferentTypesOfPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, CheckToSuppressPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ThereAreActivePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ProjectPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, IsAlreadyActivePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, EnterProjectNamePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, HideProgressPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RecordsLimitPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AlertPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, WarningPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AlreadyExistsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, YouDidntAgreePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, DescriptionPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, EncodingPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NomenclatorPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MaxWordsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SeparatorsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, IncludedInEnrichmentPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, EnrichPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LimitPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ClearPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SubstitutionPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, NewColumnPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ToRemovePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PriorityPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ThereIsAlreadyPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, LockPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, UnlockPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, WarningAfterYouPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AfterYouDeletePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MatchingNodeMustPropertyEventArgs);
                // Announces Brba like any other localized property.
                StaticPropertyChanged?.Invoke(null, BrbaPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ValidLicenseIsPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, SpentTimePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, RemainingTimePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, PausePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, ResumePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, MoreTimeWillPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, VisiblePropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, AllRecordsInPropertyEventArgs);
                StaticPropertyChanged?.Invoke(null, OverwriteMultipleRecordsPropertyEventArgs);
                // The final notification. A property added to the class needs its own line in this
                // list, or bound text will not refresh after a language switch.
                StaticPropertyChanged?.Invoke(null, ConnectionStringPropertyEventArgs);
            }
        }

        /// <summary>
        /// Each args object is created once during type initialization and reused on every language
        /// change, so a switch allocates no event args. The names are plain string literals, not
        /// nameof, so renaming a property does not update them.
        /// </summary>
        private static readonly PropertyChangedEventArgs FilePropertyEventArgs = new PropertyChangedEventArgs("File");
        private static readonly PropertyChangedEventArgs ViewPropertyEventArgs = new PropertyChangedEventArgs("View");
        private static readonly PropertyChangedEventArgs NewProjectPropertyEventArgs = new PropertyChangedEventArgs("NewProject");
        private static readonly PropertyChangedEventArgs SavePropertyEventArgs = new PropertyChangedEventArgs("Save");
        private static readonly PropertyChangedEventArgs LoadPropertyEventArgs = new PropertyChangedEventArgs("Load");
        private static readonly PropertyChangedEventArgs LoadJsonPropertyEventArgs = new PropertyChangedEventArgs("LoadJson");
        private static readonly PropertyChangedEventArgs LoadCsvPropertyEventArgs = new PropertyChangedEventArgs("LoadCsv");
        private static readonly PropertyChangedEventArgs SaveJsonPropertyEventArgs = new PropertyChangedEventArgs("SaveJson");
        private static readonly PropertyChangedEventArgs SaveCsvPropertyEventArgs = new PropertyChangedEventArgs("SaveCsv");
        private static readonly PropertyChangedEventArgs ErrorListPropertyEventArgs = new PropertyChangedEventArgs("ErrorList");
        private static readonly PropertyChangedEventArgs ToolBoxPropertyEventArgs = new PropertyChangedEventArgs("ToolBox");
        private static readonly PropertyChangedEventArgs SolutionExplorerPropertyEventArgs = new PropertyChangedEventArgs("SolutionExplorer");
        private static readonly PropertyChangedEventArgs LicensingPropertyEventArgs = new PropertyChangedEventArgs("Licensing");
        private static readonly PropertyChangedEventArgs ApplicationSettingsPropertyEventArgs = new PropertyChangedEventArgs("ApplicationSettings");
        private static readonly PropertyChangedEventArgs WindowPropertyEventArgs = new PropertyChangedEventArgs("Window");
        private static readonly PropertyChangedEventArgs ThemePropertyEventArgs = new PropertyChangedEventArgs("Theme");
        private static readonly PropertyChangedEventArgs SearchABlockPropertyEventArgs = new PropertyChangedEventArgs("SearchABlock");
        private static readonly PropertyChangedEventArgs DataSourcePropertyEventArgs = new PropertyChangedEventArgs("DataSource");
        private static readonly PropertyChangedEventArgs TransformationPropertyEventArgs = new PropertyChangedEventArgs("Transformation");
        /// <summary>
        /// Casing matches Profilersuppressor exactly, with a lowercase s. A case-sensitive listener
        /// would not match a differently cased name.
        /// </summary>
        private static readonly PropertyChangedEventArgs ProfilersuppressorPropertyEventArgs = new PropertyChangedEventArgs("Profilersuppressor");
        private static readonly PropertyChangedEventArgs MatchingPropertyEventArgs = new PropertyChangedEventArgs("Matching");
        private static readonly PropertyChangedEventArgs TextPropertyEventArgs = new PropertyChangedEventArgs("Text");
        private static readonly PropertyChangedEventArgs ExcelPropertyEventArgs = new PropertyChangedEventArgs("Excel");
        private static readonly PropertyChangedEventArgs SqlServerPropertyEventArgs = new PropertyChangedEventArgs("SqlServer");
        private static readonly PropertyChangedEventArgs PostgresqlPropertyEventArgs = new PropertyChangedEventArgs("Postgresql");
        private static readonly PropertyChangedEventArgs OraclePropertyEventArgs = new PropertyChangedEventArgs("Oracle");
        private static readonly PropertyChangedEventArgs TextFilePropertyEventArgs = new PropertyChangedEventArgs("TextFile");
        private static readonly PropertyChangedEventArgs DragPropertyEventArgs = new PropertyChangedEventArgs("Drag");
        private static readonly PropertyChangedEventArgs ExportPropertyEventArgs = new PropertyChangedEventArgs("Export");
        private static readonly PropertyChangedEventArgs NamePropertyEventArgs = new PropertyChangedEventArgs("Name");
        private static readonly PropertyChangedEventArgs ActivePropertyEventArgs = new PropertyChangedEventArgs("Active");
        private static readonly PropertyChangedEventArgs CreatedPropertyEventArgs = new PropertyChangedEventArgs("Created");
        private static readonly PropertyChangedEventArgs ModifiedPropertyEventArgs = new PropertyChangedEventArgs("Modified");
        /// <summary>
        /// Must stay "ViewGalleries" to match the property of that name.
        /// </summary>
        private static readonly PropertyChangedEventArgs ViewGalleriesPropertyEventArgs = new PropertyChangedEventArgs("ViewGalleries");
        private static readonly PropertyChangedEventArgs SettingsPropertyEventArgs = new PropertyChangedEventArgs("Settings");
        private static readonly PropertyChangedEventArgs HasHeadersPropertyEventArgs = new PropertyChangedEventArgs("HasHeaders");
        private static readonly PropertyChangedEventArgs ImportPropertyEventArgs = new PropertyChangedEventArgs("Import");
        private static readonly PropertyChangedEventArgs RenamePropertyEventArgs = new PropertyChangedEventArgs("Rename");
        private static readonly PropertyChangedEventArgs SheetPropertyEventArgs = new PropertyChangedEventArgs("Sheet");
        private static readonly PropertyChangedEventArgs TimePropertyEventArgs = new PropertyChangedEventArgs("Time");
        private static readonly PropertyChangedEventArgs PhasePropertyEventArgs = new PropertyChangedEventArgs("Phase");
        private static readonly PropertyChangedEventArgs FinishedPropertyEventArgs = new PropertyChangedEventArgs("Finished");
        private static readonly PropertyChangedEventArgs RecordsPropertyEventArgs = new PropertyChangedEventArgs("Records");
        private static readonly PropertyChangedEventArgs SecPropertyEventArgs = new PropertyChangedEventArgs("Sec");
        private static readonly PropertyChangedEventArgs CopyingDataPropertyEventArgs = new PropertyChangedEventArgs("CopyingData");
        private static readonly PropertyChangedEventArgs AcquiringSchemaPropertyEventArgs = new PropertyChangedEventArgs("AcquiringSchema");
        private static readonly PropertyChangedEventArgs CopyTablePropertyEventArgs = new PropertyChangedEventArgs("CopyTable");
        private static readonly PropertyChangedEventArgs CancelPropertyEventArgs = new PropertyChangedEventArgs("Cancel");
        private static readonly PropertyChangedEventArgs RunMatchingPropertyEventArgs = new PropertyChangedEventArgs("RunMatching");
        private static readonly PropertyChangedEventArgs LinkDataSourcesPropertyEventArgs = new PropertyChangedEventArgs("LinkDataSources");
        private static readonly PropertyChangedEventArgs MatchingRulesPropertyEventArgs = new PropertyChangedEventArgs("MatchingRules");
        private static readonly PropertyChangedEventArgs GoldenRecordSelectionPropertyEventArgs = new PropertyChangedEventArgs("GoldenRecordSelection");
        private static readonly PropertyChangedEventArgs BuildingGoldenRecordPropertyEventArgs = new PropertyChangedEventArgs("BuildingGoldenRecord");
        private static readonly PropertyChangedEventArgs MoveUpPropertyEventArgs = new PropertyChangedEventArgs("MoveUp");
        private static readonly PropertyChangedEventArgs MoveDownPropertyEventArgs = new PropertyChangedEventArgs("MoveDown");
        private static readonly PropertyChangedEventArgs DetermineAndBuildPropertyEventArgs = new PropertyChangedEventArgs("DetermineAndBuild");
        private static readonly PropertyChangedEventArgs BetweenDataSourcesPropertyEventArgs = new PropertyChangedEventArgs("BetweenDataSources");
        private static readonly PropertyChangedEventArgs InsideDataSourcesPropertyEventArgs = new PropertyChangedEventArgs("InsideDataSources");
        private static readonly PropertyChangedEventArgs TransBlockPropertyEventArgs = new PropertyChangedEventArgs("TransBlock");
        private static readonly PropertyChangedEventArgs BasicPropertyEventArgs = new PropertyChangedEventArgs("Basic");
        private static readonly PropertyChangedEventArgs MergePropertyEventArgs = new PropertyChangedEventArgs("Merge");
        private static readonly PropertyChangedEventArgs PersonPropertyEventArgs = new PropertyChangedEventArgs("Person");
        private static readonly PropertyChangedEventArgs AddressPropertyEventArgs = new PropertyChangedEventArgs("Address");
        private static readonly PropertyChangedEventArgs UsAddressPropertyEventArgs = new PropertyChangedEventArgs("UsAddress");
        private static readonly PropertyChangedEventArgs ProffsuppPropertyEventArgs = new PropertyChangedEventArgs("Proffsupp");
        private static readonly PropertyChangedEventArgs SelectedPropertyEventArgs = new PropertyChangedEventArgs("Selected");
        private static readonly PropertyChangedEventArgs ColumnsPropertyEventArgs = new PropertyChangedEventArgs("Columns");
        private static readonly PropertyChangedEventArgs RunProfilerPropertyEventArgs = new PropertyChangedEventArgs("RunProfiler");
        private static readonly PropertyChangedEventArgs DatePropertyEventArgs = new PropertyChangedEventArgs("Date");
        private static readonly PropertyChangedEventArgs NewPropertyEventArgs = new PropertyChangedEventArgs("New");
        private static readonly PropertyChangedEventArgs TypePropertyEventArgs = new PropertyChangedEventArgs("Type");
        private static readonly PropertyChangedEventArgs GivenPropertyEventArgs = new PropertyChangedEventArgs("Given");
        private static readonly PropertyChangedEventArgs CommonPropertyEventArgs = new PropertyChangedEventArgs("Common");
        private static readonly PropertyChangedEventArgs FirstInitialPropertyEventArgs = new PropertyChangedEventArgs("FirstInitial");
        private static readonly PropertyChangedEventArgs GoesByMiddlePropertyEventArgs = new PropertyChangedEventArgs("GoesByMiddle");
        private static readonly PropertyChangedEventArgs InitialsPropertyEventArgs = new PropertyChangedEventArgs("Initials");
        private static readonly PropertyChangedEventArgs MiddleNamesPropertyEventArgs = new PropertyChangedEventArgs("MiddleNames");
        private static readonly PropertyChangedEventArgs MiddleNamePropertyEventArgs = new PropertyChangedEventArgs("MiddleName");
        private static readonly PropertyChangedEventArgs SurnamesPropertyEventArgs = new PropertyChangedEventArgs("Surnames");
        private static readonly PropertyChangedEventArgs SurnamePropertyEventArgs = new PropertyChangedEventArgs("Surname");
        private static readonly PropertyChangedEventArgs SuffixPropertyEventArgs = new PropertyChangedEventArgs("Suffix");
        private static readonly PropertyChangedEventArgs SuppressRecordsPropertyEventArgs = new PropertyChangedEventArgs("SuppressRecords");
        private static readonly PropertyChangedEventArgs ClearSuppressionsPropertyEventArgs = new PropertyChangedEventArgs("ClearSuppressions");
        private static readonly PropertyChangedEventArgs FieldNamePropertyEventArgs = new PropertyChangedEventArgs("FieldName");
        private static readonly PropertyChangedEventArgs LeadingSpacesPropertyEventArgs = new PropertyChangedEventArgs("LeadingSpaces");
        private static readonly PropertyChangedEventArgs LettersPropertyEventArgs = new PropertyChangedEventArgs("Letters");
        private static readonly PropertyChangedEventArgs LettersOnlyPropertyEventArgs = new PropertyChangedEventArgs("LettersOnly");
        private static readonly PropertyChangedEventArgs NumbersPropertyEventArgs = new PropertyChangedEventArgs("Numbers");
        private static readonly PropertyChangedEventArgs NumbersOnlyPropertyEventArgs = new PropertyChangedEventArgs("NumbersOnly");
        private static readonly PropertyChangedEventArgs NumbersAndLettersPropertyEventArgs = new PropertyChangedEventArgs("NumbersAndLetters");
        private static readonly PropertyChangedEventArgs PunctuationPropertyEventArgs = new PropertyChangedEventArgs("Punctuation");
        private static readonly PropertyChangedEventArgs IsNullPropertyEventArgs = new PropertyChangedEventArgs("IsNull");
        private static readonly PropertyChangedEventArgs CountPropertyEventArgs = new PropertyChangedEventArgs("Count");
        private static readonly PropertyChangedEventArgs DistinctCountPropertyEventArgs = new PropertyChangedEventArgs("DistinctCount");
        private static readonly PropertyChangedEventArgs FilledPropertyEventArgs = new PropertyChangedEventArgs("Filled");
        private static readonly PropertyChangedEventArgs ValidPropertyEventArgs = new PropertyChangedEventArgs("Valid");
        private static readonly PropertyChangedEventArgs InvalidPropertyEventArgs = new PropertyChangedEventArgs("Invalid");
        /// <summary>
        /// The string matches the property name MinLenght as it is spelled in the class.
        /// </summary>
        private static readonly PropertyChangedEventArgs MinLenghtPropertyEventArgs = new PropertyChangedEventArgs("MinLenght");
        private static readonly PropertyChangedEventArgs MaxLengthPropertyEventArgs = new PropertyChangedEventArgs("MaxLength");
        private static readonly PropertyChangedEventArgs ConfirmPropertyEventArgs = new PropertyChangedEventArgs("Confirm");
        private static readonly PropertyChangedEventArgs AreYouSurePropertyEventArgs = new PropertyChangedEventArgs("AreYouSure");
        private static readonly PropertyChangedEventArgs DataIsReadyPropertyEventArgs = new PropertyChangedEventArgs("DataIsReady");
        private static readonly PropertyChangedEventArgs DataIsNotPropertyEventArgs = new PropertyChangedEventArgs("DataIsNot");
        private static readonly PropertyChangedEventArgs PreviewPropertyEventArgs = new PropertyChangedEventArgs("Preview");
        private static readonly PropertyChangedEventArgs RegexPropertyEventArgs = new PropertyChangedEventArgs("Regex");
        private static readonly PropertyChangedEventArgs CheckPropertyEventArgs = new PropertyChangedEventArgs("Check");
        private static readonly PropertyChangedEventArgs InputsCountPropertyEventArgs = new PropertyChangedEventArgs("InputsCount");
        private static readonly PropertyChangedEventArgs RemovingPropertyEventArgs = new PropertyChangedEventArgs("Removing");
        private static readonly PropertyChangedEventArgs ReplacementsPropertyEventArgs = new PropertyChangedEventArgs("Replacements");
        private static readonly PropertyChangedEventArgs CaseTypePropertyEventArgs = new PropertyChangedEventArgs("CaseType");
        private static readonly PropertyChangedEventArgs ForPunctuationsPropertyEventArgs = new PropertyChangedEventArgs("ForPunctuations");
        private static readonly PropertyChangedEventArgs ForEmptyValuesPropertyEventArgs = new PropertyChangedEventArgs("ForEmptyValues");
        private static readonly PropertyChangedEventArgs ForNonPrintablePropertyEventArgs = new PropertyChangedEventArgs("ForNonPrintable");
        private static readonly PropertyChangedEventArgs ZerosToOsPropertyEventArgs = new PropertyChangedEventArgs("ZerosToOs");
        private static readonly PropertyChangedEventArgs OsToZerosPropertyEventArgs = new PropertyChangedEventArgs("OsToZeros");
        private static readonly PropertyChangedEventArgs NewLinesToPropertyEventArgs = new PropertyChangedEventArgs("NewLinesTo");
        private static readonly PropertyChangedEventArgs TabsToSpacesPropertyEventArgs = new PropertyChangedEventArgs("TabsToSpaces");
        private static readonly PropertyChangedEventArgs OutputPropertyEventArgs = new PropertyChangedEventArgs("Output");
        private static readonly PropertyChangedEventArgs ColumnsSelectionAreaPropertyEventArgs = new PropertyChangedEventArgs("ColumnsSelectionArea");
        private static readonly PropertyChangedEventArgs EntryPropertyEventArgs = new PropertyChangedEventArgs("Entry");
        private static readonly PropertyChangedEventArgs MatchPropertyEventArgs = new PropertyChangedEventArgs("Match");
        private static readonly PropertyChangedEventArgs YouMustRunPropertyEventArgs = new PropertyChangedEventArgs("YouMustRun");
        private static readonly PropertyChangedEventArgs SelectionPropertyEventArgs = new PropertyChangedEventArgs("Selection");
        private static readonly PropertyChangedEventArgs GoldenRecordPropertyEventArgs = new PropertyChangedEventArgs("GoldenRecord");
        private static readonly PropertyChangedEventArgs JoinFieldsPropertyEventArgs = new PropertyChangedEventArgs("JoinFields");
        private static readonly PropertyChangedEventArgs AddSingleRulePropertyEventArgs = new PropertyChangedEventArgs("AddSingleRule");
        private static readonly PropertyChangedEventArgs RemoveSingleRulePropertyEventArgs = new PropertyChangedEventArgs("RemoveSingleRule");
        private static readonly PropertyChangedEventArgs AddRulesSetPropertyEventArgs = new PropertyChangedEventArgs("AddRulesSet");
        private static readonly PropertyChangedEventArgs RemoveRulesSetPropertyEventArgs = new PropertyChangedEventArgs("RemoveRulesSet");
        private static readonly PropertyChangedEventArgs BlockingLevelPropertyEventArgs = new PropertyChangedEventArgs("BlockingLevel");
        private static readonly PropertyChangedEventArgs FinalLevelPropertyEventArgs = new PropertyChangedEventArgs("FinalLevel");
        private static readonly PropertyChangedEventArgs MaxZeroScoresPropertyEventArgs = new PropertyChangedEventArgs("MaxZeroScores");
        private static readonly PropertyChangedEventArgs MaxEmptyColumnPropertyEventArgs = new PropertyChangedEventArgs("MaxEmptyColumn");
        private static readonly PropertyChangedEventArgs ResultsPropertyEventArgs = new PropertyChangedEventArgs("Results");
        private static readonly PropertyChangedEventArgs ExactMatchesPropertyEventArgs = new PropertyChangedEventArgs("ExactMatches");
        private static readonly PropertyChangedEventArgs PairsPropertyEventArgs = new PropertyChangedEventArgs("Pairs");
        private static readonly PropertyChangedEventArgs PairsCompactPropertyEventArgs = new PropertyChangedEventArgs("PairsCompact");
        private static readonly PropertyChangedEventArgs FinalResultsPropertyEventArgs = new PropertyChangedEventArgs("FinalResults");
        private static readonly PropertyChangedEventArgs NonePropertyEventArgs = new PropertyChangedEventArgs("None");
        private static readonly PropertyChangedEventArgs AllPropertyEventArgs = new PropertyChangedEventArgs("All");
        private static readonly PropertyChangedEventArgs UniquePropertyEventArgs = new PropertyChangedEventArgs("Unique");
        private static readonly PropertyChangedEventArgs UniqueAndGoldenPropertyEventArgs = new PropertyChangedEventArgs("UniqueAndGolden");
        private static readonly PropertyChangedEventArgs GoldenPropertyEventArgs = new PropertyChangedEventArgs("Golden");
        private static readonly PropertyChangedEventArgs ToUsePropertyEventArgs = new PropertyChangedEventArgs("ToUse");
        private static readonly PropertyChangedEventArgs LightPropertyEventArgs = new PropertyChangedEventArgs("Light");
        private static readonly PropertyChangedEventArgs DarkPropertyEventArgs = new PropertyChangedEventArgs("Dark");
        private static readonly PropertyChangedEventArgs OnlyOneInstancePropertyEventArgs = new PropertyChangedEventArgs("OnlyOneInstance");
        private static readonly PropertyChangedEventArgs DuplicateRecordsPropertyEventArgs = new PropertyChangedEventArgs("DuplicateRecords");
        private static readonly PropertyChangedEventArgs TotalRecordsInPropertyEventArgs = new PropertyChangedEventArgs("TotalRecordsIn");
        private static readonly PropertyChangedEventArgs MaxUsersAtPropertyEventArgs = new PropertyChangedEventArgs("MaxUsersAt");
        private static readonly PropertyChangedEventArgs PeriodInDaysPropertyEventArgs = new PropertyChangedEventArgs("PeriodInDays");
        private static readonly PropertyChangedEventArgs MaxRecordsPerPropertyEventArgs = new PropertyChangedEventArgs("MaxRecordsPer");
        private static readonly PropertyChangedEventArgs CalculatePropertyEventArgs = new PropertyChangedEventArgs("Calculate");
        private static readonly PropertyChangedEventArgs PricePropertyEventArgs = new PropertyChangedEventArgs("Price");
        private static readonly PropertyChangedEventArgs ConnectedPropertyEventArgs = new PropertyChangedEventArgs("Connected");
        private static readonly PropertyChangedEventArgs NotConnectedPropertyEventArgs = new PropertyChangedEventArgs("NotConnected");
        private static readonly PropertyChangedEventArgs KeysPropertyEventArgs = new PropertyChangedEventArgs("Keys");
        private static readonly PropertyChangedEventArgs PriceCalculatorPropertyEventArgs = new PropertyChangedEventArgs("PriceCalculator");
        private static readonly PropertyChangedEventArgs HistoryPropertyEventArgs = new PropertyChangedEventArgs("History");
        private static readonly PropertyChangedEventArgs UserFeedbackPropertyEventArgs = new PropertyChangedEventArgs("UserFeedback");
        private static readonly PropertyChangedEventArgs OnLineSurveyPropertyEventArgs = new PropertyChangedEventArgs("OnLineSurvey");
        private static readonly PropertyChangedEventArgs PasteKeyHerePropertyEventArgs = new PropertyChangedEventArgs("PasteKeyHere");
        private static readonly PropertyChangedEventArgs SubscriptionPropertyEventArgs = new PropertyChangedEventArgs("Subscription");
        private static readonly PropertyChangedEventArgs ConnectionPropertyEventArgs = new PropertyChangedEventArgs("Connection");
        private static readonly PropertyChangedEventArgs AddPropertyEventArgs = new PropertyChangedEventArgs("Add");
        private static readonly PropertyChangedEventArgs RemovePropertyEventArgs = new PropertyChangedEventArgs("Remove");
        private static readonly PropertyChangedEventArgs ClosePropertyEventArgs = new PropertyChangedEventArgs("Close");
        private static readonly PropertyChangedEventArgs BellowThisLevelPropertyEventArgs = new PropertyChangedEventArgs("BellowThisLevel");
        private static readonly PropertyChangedEventArgs AllColumnsForPropertyEventArgs = new PropertyChangedEventArgs("AllColumnsFor");
        private static readonly PropertyChangedEventArgs MustHaveAPropertyEventArgs = new PropertyChangedEventArgs("MustHaveA");
        private static readonly PropertyChangedEventArgs EmptyValueNotPropertyEventArgs = new PropertyChangedEventArgs("EmptyValueNot");
        private static readonly PropertyChangedEventArgs CompareValuesAsPropertyEventArgs = new PropertyChangedEventArgs("CompareValuesAs");
        private static readonly PropertyChangedEventArgs GivesMoreFavourablePropertyEventArgs = new PropertyChangedEventArgs("GivesMoreFavourable");
        private static readonly PropertyChangedEventArgs WordsOrderDoesPropertyEventArgs = new PropertyChangedEventArgs("WordsOrderDoes");
        private static readonly PropertyChangedEventArgs IfScoreIsPropertyEventArgs = new PropertyChangedEventArgs("IfScoreIs");
        private static readonly PropertyChangedEventArgs ProbabilisticMatchingRarePropertyEventArgs = new PropertyChangedEventArgs("ProbabilisticMatchingRare");
        private static readonly PropertyChangedEventArgs DifferentTypesOfPropertyEventArgs = new PropertyChangedEventArgs("DifferentTypesOf");
        private static readonly PropertyChangedEventArgs CheckToSuppressPropertyEventArgs = new PropertyChangedEventArgs("CheckToSuppress");
        private static readonly PropertyChangedEventArgs ThereAreActivePropertyEventArgs = new PropertyChangedEventArgs("ThereAreActive");
        private static readonly PropertyChangedEventArgs ProjectPropertyEventArgs = new PropertyChangedEventArgs("Project");
        private static readonly PropertyChangedEventArgs IsAlreadyActivePropertyEventArgs = new PropertyChangedEventArgs("IsAlreadyActive");
        private static readonly PropertyChangedEventArgs EnterProjectNamePropertyEventArgs = new PropertyChangedEventArgs("EnterProjectName");
        private static readonly PropertyChangedEventArgs HideProgressPropertyEventArgs = new PropertyChangedEventArgs("HideProgress");
        private static readonly PropertyChangedEventArgs RecordsLimitPropertyEventArgs = new PropertyChangedEventArgs("RecordsLimit");
        private static readonly PropertyChangedEventArgs AlertPropertyEventArgs = new PropertyChangedEventArgs("Alert");
        private static readonly PropertyChangedEventArgs WarningPropertyEventArgs = new PropertyChangedEventArgs("Warning");
        private static readonly PropertyChangedEventArgs AlreadyExistsPropertyEventArgs = new PropertyChangedEventArgs("AlreadyExists");
        private static readonly PropertyChangedEventArgs YouDidntAgreePropertyEventArgs = new PropertyChangedEventArgs("YouDidntAgree");
        private static readonly PropertyChangedEventArgs DescriptionPropertyEventArgs = new PropertyChangedEventArgs("Description");
        private static readonly PropertyChangedEventArgs EncodingPropertyEventArgs = new PropertyChangedEventArgs("Encoding");
        private static readonly PropertyChangedEventArgs NomenclatorPropertyEventArgs = new PropertyChangedEventArgs("Nomenclator");
        private static readonly PropertyChangedEventArgs MaxWordsPropertyEventArgs = new PropertyChangedEventArgs("MaxWords");
        private static readonly PropertyChangedEventArgs SeparatorsPropertyEventArgs = new PropertyChangedEventArgs("Separators");
        private static readonly PropertyChangedEventArgs IncludedInEnrichmentPropertyEventArgs = new PropertyChangedEventArgs("IncludedInEnrichment");
        private static readonly PropertyChangedEventArgs EnrichPropertyEventArgs = new PropertyChangedEventArgs("Enrich");
        private static readonly PropertyChangedEventArgs LimitPropertyEventArgs = new PropertyChangedEventArgs("Limit");
        private static readonly PropertyChangedEventArgs ClearPropertyEventArgs = new PropertyChangedEventArgs("Clear");
        private static readonly PropertyChangedEventArgs SubstitutionPropertyEventArgs = new PropertyChangedEventArgs("Substitution");
        private static readonly PropertyChangedEventArgs NewColumnPropertyEventArgs = new PropertyChangedEventArgs("NewColumn");
        private static readonly PropertyChangedEventArgs ToRemovePropertyEventArgs = new PropertyChangedEventArgs("ToRemove");
        private static readonly PropertyChangedEventArgs PriorityPropertyEventArgs = new PropertyChangedEventArgs("Priority");
        private static readonly PropertyChangedEventArgs ThereIsAlreadyPropertyEventArgs = new PropertyChangedEventArgs("ThereIsAlready");
        private static readonly PropertyChangedEventArgs LockPropertyEventArgs = new PropertyChangedEventArgs("Lock");
        private static readonly PropertyChangedEventArgs UnlockPropertyEventArgs = new PropertyChangedEventArgs("Unlock");
        private static readonly PropertyChangedEventArgs WarningAfterYouPropertyEventArgs = new PropertyChangedEventArgs("WarningAfterYou");
        private static readonly PropertyChangedEventArgs AfterYouDeletePropertyEventArgs = new PropertyChangedEventArgs("AfterYouDelete");
        private static readonly PropertyChangedEventArgs MatchingNodeMustPropertyEventArgs = new PropertyChangedEventArgs("MatchingNodeMust");
        /// <summary>
        /// Carries the name of the Brba property exactly.
        /// </summary>
        private static readonly PropertyChangedEventArgs BrbaPropertyEventArgs = new PropertyChangedEventArgs("Brba");
        private static readonly PropertyChangedEventArgs ValidLicenseIsPropertyEventArgs = new PropertyChangedEventArgs("ValidLicenseIs");
        private static readonly PropertyChangedEventArgs SpentTimePropertyEventArgs = new PropertyChangedEventArgs("SpentTime");
        private static readonly PropertyChangedEventArgs RemainingTimePropertyEventArgs = new PropertyChangedEventArgs("RemainingTime");
        private static readonly PropertyChangedEventArgs PausePropertyEventArgs = new PropertyChangedEventArgs("Pause");
        private static readonly PropertyChangedEventArgs ResumePropertyEventArgs = new PropertyChangedEventArgs("Resume");
        private static readonly PropertyChangedEventArgs MoreTimeWillPropertyEventArgs = new PropertyChangedEventArgs("MoreTimeWill");
        private static readonly PropertyChangedEventArgs VisiblePropertyEventArgs = new PropertyChangedEventArgs("Visible");
        private static readonly PropertyChangedEventArgs AllRecordsInPropertyEventArgs = new PropertyChangedEventArgs("AllRecordsIn");
        private static readonly PropertyChangedEventArgs OverwriteMultipleRecordsPropertyEventArgs = new PropertyChangedEventArgs("OverwriteMultipleRecords");
        /// <summary>
        /// The last cached args object. Like the others, it holds only the property name and no
        /// value.
        /// </summary>
        private static readonly PropertyChangedEventArgs ConnectionStringPropertyEventArgs = new PropertyChangedEventArgs("ConnectionString");

        /// <summary>
        /// Never assigned an initializer, so it starts at default(Languages), which is English.
        /// Only the Language setter writes it.
        /// </summary>
        private static Languages language;
    }
}
