/*
 * Defines string constants in three groups: readable names of work phases, command identifiers,
 * and the prefixes and bare keywords that label status messages. Every member is a compile-time
 * const, so its text is copied into the code that uses it, and the class holds no state.
 */
namespace cymetix.Data
{
    public class CommunicationConstants
    {
        public const string DETERMINING_FIELDS = "Determining fields";
        public const string DETERMINING_DB_OBJECTS = "Determining objects";
        public const string ACQUIRING_SCHEMA = "Acquiring schema";
        public const string COPYING_DATA = "Copying data";
        public const string INITIALIZING_ADDRESS_PARSER = "Initializing address parser";

        /// <summary>
        /// Command identifiers are lower-case words joined by underscores, with CMD_ in their
        /// constant names, except DETERMINE_GOLDEN_RECORDS, whose text uses spaces.
        /// </summary>
        public const string CMD_COPY_TABLE = "copy_table";
        public const string CMD_CHECK_FIELDS = "check_fields";
        public const string CMD_DETERMINE_FIELDS = "determine_fields";
        public const string CMD_DETERMINE_DB_OBJECTS = "determine_db_objects";
        public const string CMD_RUN_TRANSFORMATION = "run_transformation";
        public const string CMD_RUN_NOMENCLATORS_ENRICHING = "run_nomenclators_enriching";
        public const string CMD_RUN_MATCH = "run_match";
        public const string CMD_REMOVE_INCONSISTENT_DATA = "remove_inconsidtent_data";
        public const string DETERMINE_GOLDEN_RECORDS  = "determine golden records";

        /// <summary>
        /// ERROR, WARNING, PHASE, PROGRESS and JSON end with a colon and a space so text can follow
        /// them, while CANCEL, CANCELED, FINISHED and REMOVE are whole words.
        /// </summary>
        public const string ERROR = "error: ";
        public const string WARNING = "warning: ";
        public const string PHASE = "phase: ";
        public const string PROGRESS = "progress: ";
        public const string CANCEL = "cancel";
        public const string CANCELED = "canceled";
        public const string FINISHED = "finished";
        public const string REMOVE = "remove";
        public const string JSON = "json: ";
    }
}
