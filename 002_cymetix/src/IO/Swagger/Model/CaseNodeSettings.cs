using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model {
    /// <summary>
    /// /// Definition of case node - convertor to lower or upper case.
    /// </summary>
    [DataContract]
    public class CaseNodeSettings :  IEquatable<CaseNodeSettings>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CaseNodeSettings" /> class.
        /// </summary>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="_internal">Node is internal.</param>
        /// <param name="caseType">Specification of case type - upper or lower. (required).</param>
        /// <param name="replacementForEmptyValues">Replacement for empty values. (required).</param>
        /// <param name="trimLeft">Trim left. (required).</param>
        /// <param name="trimRight">Trim right. (required).</param>
        /// <param name="charactersToRemove">Specification of characters for removing in left and right trim. (required).</param>
        /// <param name="removeLetters">Remove letters. (required).</param>
        /// <param name="removeDigits">Remove digits. (required).</param>
        /// <param name="removePunctuations">Remove punctuations. (required).</param>
        /// <param name="replacementForPunctuations">Replacement for punctuations. (required).</param>
        /// <param name="removeNonPrintableCharacters">Remove non printable characters. (required).</param>
        /// <param name="replacementForNonPrintableCharacters">Replacement for non printable characters. (required).</param>
        /// <param name="zerosToOs">Replace zeros with Os. (required).</param>
        /// <param name="osToZeros">Replace Os with zeros. (required).</param>
        /// <param name="newLinesToSpaces">Replace new lines with spaces. (required).</param>
        /// <param name="tabsToSpaces">Replace tabs with spaces. (required).</param>
        [JsonConstructorAttribute]
        protected CaseNodeSettings() { }
        /// <summary>
        /// Every parameter defaults to null, yet each one is checked, so all twenty are required,
        /// transformationOutputs included. The defaults only let callers pass arguments by name in
        /// any order. The checks run in parameter order, so when several values are null the
        /// exception names the first one. The exception is InvalidDataException, not
        /// ArgumentNullException, so handlers catching ArgumentException miss it. Newtonsoft builds
        /// instances through the protected parameterless constructor marked JsonConstructor.
        /// Deserialized objects therefore skip these checks, and a member missing from the JSON
        /// stays null. The public setters also let null back in later.
        /// </summary>
        public CaseNodeSettings(string nodeId = null, decimal? x = null, decimal? y = null, bool? _internal = null, string caseType = null, string replacementForEmptyValues = null, bool? trimLeft = null, bool? trimRight = null, string charactersToRemove = null, bool? removeLetters = null, bool? removeDigits = null, bool? removePunctuations = null, string replacementForPunctuations = null, bool? removeNonPrintableCharacters = null, string replacementForNonPrintableCharacters = null, bool? zerosToOs = null, bool? osToZeros = null, bool? newLinesToSpaces = null, bool? tabsToSpaces = null, TransformationOutputs transformationOutputs = null)
        {
            // to ensure "nodeId" is required (not null)
            if (nodeId == null)
            {
                throw new System.IO.InvalidDataException("nodeId is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                // Only null is rejected for every string parameter here. An empty string passes
                // and is stored as given.
                this.NodeId = nodeId;
            }
            // to ensure "x" is required (not null)
            if (x == null)
            {
                throw new System.IO.InvalidDataException("x is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                // X and Y take any decimal, including negative values. There is no range check.
                this.X = x;
            }
            // to ensure "y" is required (not null)
            if (y == null)
            {
                throw new System.IO.InvalidDataException("y is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.Y = y;
            }
            // to ensure "_internal" is required (not null)
            if (_internal == null)
            {
                throw new System.IO.InvalidDataException("_internal is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.Internal = _internal;
            }
            // to ensure "caseType" is required (not null)
            if (caseType == null)
            {
                throw new System.IO.InvalidDataException("caseType is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                // Any non-null string is stored. The value is not compared against upper or lower,
                // and letter case is kept as passed.
                this.CaseType = caseType;
            }
            // to ensure "replacementForEmptyValues" is required (not null)
            if (replacementForEmptyValues == null)
            {
                throw new System.IO.InvalidDataException("replacementForEmptyValues is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.ReplacementForEmptyValues = replacementForEmptyValues;
            }
            // to ensure "trimLeft" is required (not null)
            if (trimLeft == null)
            {
                throw new System.IO.InvalidDataException("trimLeft is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.TrimLeft = trimLeft;
            }
            // to ensure "trimRight" is required (not null)
            if (trimRight == null)
            {
                throw new System.IO.InvalidDataException("trimRight is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.TrimRight = trimRight;
            }
            // to ensure "charactersToRemove" is required (not null)
            if (charactersToRemove == null)
            {
                throw new System.IO.InvalidDataException("charactersToRemove is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.CharactersToRemove = charactersToRemove;
            }
            // to ensure "removeLetters" is required (not null)
            if (removeLetters == null)
            {
                throw new System.IO.InvalidDataException("removeLetters is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.RemoveLetters = removeLetters;
            }
            // to ensure "removeDigits" is required (not null)
            if (removeDigits == null)
            {
                throw new System.IO.InvalidDataException("removeDigits is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.RemoveDigits = removeDigits;
            }
            // to ensure "removePunctuations" is required (not null)
            if (removePunctuations == null)
            {
                throw new System.IO.InvalidDataException("removePunctuations is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.RemovePunctuations = removePunctuations;
            }
            // to ensure "replacementForPunctuations" is required (not null)
            if (replacementForPunctuations == null)
            {
                throw new System.IO.InvalidDataException("replacementForPunctuations is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.ReplacementForPunctuations = replacementForPunctuations;
            }
            // to ensure "removeNonPrintableCharacters" is required (not null)
            if (removeNonPrintableCharacters == null)
            {
                throw new System.IO.InvalidDataException("removeNonPrintableCharacters is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.RemoveNonPrintableCharacters = removeNonPrintableCharacters;
            }
            // to ensure "replacementForNonPrintableCharacters" is required (not null)
            if (replacementForNonPrintableCharacters == null)
            {
                throw new System.IO.InvalidDataException("replacementForNonPrintableCharacters is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.ReplacementForNonPrintableCharacters = replacementForNonPrintableCharacters;
            }
            // to ensure "zerosToOs" is required (not null)
            if (zerosToOs == null)
            {
                throw new System.IO.InvalidDataException("zerosToOs is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.ZerosToOs = zerosToOs;
            }
            // to ensure "osToZeros" is required (not null)
            if (osToZeros == null)
            {
                throw new System.IO.InvalidDataException("osToZeros is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.OsToZeros = osToZeros;
            }
            // to ensure "newLinesToSpaces" is required (not null)
            if (newLinesToSpaces == null)
            {
                throw new System.IO.InvalidDataException("newLinesToSpaces is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.NewLinesToSpaces = newLinesToSpaces;
            }
            // to ensure "tabsToSpaces" is required (not null)
            if (tabsToSpaces == null)
            {
                throw new System.IO.InvalidDataException("tabsToSpaces is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                this.TabsToSpaces = tabsToSpaces;
            }
            // to ensure "transformationOutputs" is required (not null)
            if (transformationOutputs == null)
            {
                throw new System.IO.InvalidDataException("transformationOutputs is a required property for CaseNodeSettings and cannot be null");
            }
            else
            {
                // This is stored by reference, not copied. Later changes to the caller's object
                // show up here and alter Equals and GetHashCode.
                this.TransformationOutputs = transformationOutputs;
            }
        }
        
        /// <summary>
        /// Unique identification of node
        /// </summary>
        /// <value>Unique identification of node</value>
        [DataMember(Name="node_id", EmitDefaultValue=false)]
        public string NodeId { get; set; }

        /// <summary>
        /// X-axis position of node
        /// </summary>
        /// <value>X-axis position of node</value>
        [DataMember(Name="x", EmitDefaultValue=false)]
        public decimal? X { get; set; }

        /// <summary>
        /// Y-axis position of node
        /// </summary>
        /// <value>Y-axis position of node</value>
        [DataMember(Name="y", EmitDefaultValue=false)]
        public decimal? Y { get; set; }

        /// <summary>
        /// Node is internal
        /// </summary>
        /// <value>Node is internal</value>
        [DataMember(Name="internal", EmitDefaultValue=false)]
        public bool? Internal { get; set; }

        /// <summary>
        /// Specification of case type - upper or lower.
        /// </summary>
        /// <value>Specification of case type - upper or lower.</value>
        [DataMember(Name="case_type", EmitDefaultValue=false)]
        public string CaseType { get; set; }

        /// <summary>
        /// Replacement for empty values.
        /// </summary>
        /// <value>Replacement for empty values.</value>
        [DataMember(Name="replacement_for_empty_values", EmitDefaultValue=false)]
        public string ReplacementForEmptyValues { get; set; }

        /// <summary>
        /// Trim left.
        /// </summary>
        /// <value>Trim left.</value>
        [DataMember(Name="trim_left", EmitDefaultValue=false)]
        public bool? TrimLeft { get; set; }

        /// <summary>
        /// Trim right.
        /// </summary>
        /// <value>Trim right.</value>
        [DataMember(Name="trim_right", EmitDefaultValue=false)]
        public bool? TrimRight { get; set; }

        /// <summary>
        /// Specification of characters for removing in left and right trim.
        /// </summary>
        /// <value>Specification of characters for removing in left and right trim.</value>
        [DataMember(Name="characters_to_remove", EmitDefaultValue=false)]
        public string CharactersToRemove { get; set; }

        /// <summary>
        /// Remove letters.
        /// </summary>
        /// <value>Remove letters.</value>
        [DataMember(Name="remove_letters", EmitDefaultValue=false)]
        public bool? RemoveLetters { get; set; }

        /// <summary>
        /// Remove digits.
        /// </summary>
        /// <value>Remove digits.</value>
        [DataMember(Name="remove_digits", EmitDefaultValue=false)]
        public bool? RemoveDigits { get; set; }

        /// <summary>
        /// Remove punctuations.
        /// </summary>
        /// <value>Remove punctuations.</value>
        [DataMember(Name="remove_punctuations", EmitDefaultValue=false)]
        public bool? RemovePunctuations { get; set; }

        /// <summary>
        /// Replacement for punctuations.
        /// </summary>
        /// <value>Replacement for punctuations.</value>
        [DataMember(Name="replacement_for_punctuations", EmitDefaultValue=false)]
        public string ReplacementForPunctuations { get; set; }

        /// <summary>
        /// Remove non printable characters.
        /// </summary>
        /// <value>Remove non printable characters.</value>
        [DataMember(Name="remove_non_printable_characters", EmitDefaultValue=false)]
        public bool? RemoveNonPrintableCharacters { get; set; }

        /// <summary>
        /// Replacement for non printable characters.
        /// </summary>
        /// <value>Replacement for non printable characters.</value>
        [DataMember(Name="replacement_for_non_printable_characters", EmitDefaultValue=false)]
        public string ReplacementForNonPrintableCharacters { get; set; }

        /// <summary>
        /// Replace zeros with Os.
        /// </summary>
        /// <value>Replace zeros with Os.</value>
        [DataMember(Name="zeros_to_os", EmitDefaultValue=false)]
        public bool? ZerosToOs { get; set; }

        /// <summary>
        /// Replace Os with zeros.
        /// </summary>
        /// <value>Replace Os with zeros.</value>
        [DataMember(Name="os_to_zeros", EmitDefaultValue=false)]
        public bool? OsToZeros { get; set; }

        /// <summary>
        /// Replace new lines with spaces.
        /// </summary>
        /// <value>Replace new lines with spaces.</value>
        [DataMember(Name="new_lines_to_spaces", EmitDefaultValue=false)]
        public bool? NewLinesToSpaces { get; set; }

        /// <summary>
        /// Replace tabs with spaces.
        /// </summary>
        /// <value>Replace tabs with spaces.</value>
        [DataMember(Name="tabs_to_spaces", EmitDefaultValue=false)]
        public bool? TabsToSpaces { get; set; }

        /// <summary>
        /// Gets or Sets TransformationOutputs
        /// </summary>
        [DataMember(Name="transformation_outputs", EmitDefaultValue=false)]
        public TransformationOutputs TransformationOutputs { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
            // Each Append(object) on null adds nothing, so an unset field shows as its label
            // followed by an empty value. Nullable bools print as True or False. Decimals use the
            // current culture, so 1.5 may print as "1,5". The labels are C# property names, not
            // the JSON names.
            var sb = new StringBuilder();
            sb.Append("class CaseNodeSettings {\n");
            sb.Append("  NodeId: ").Append(NodeId).Append("\n");
            sb.Append("  X: ").Append(X).Append("\n");
            sb.Append("  Y: ").Append(Y).Append("\n");
            sb.Append("  Internal: ").Append(Internal).Append("\n");
            sb.Append("  CaseType: ").Append(CaseType).Append("\n");
            sb.Append("  ReplacementForEmptyValues: ").Append(ReplacementForEmptyValues).Append("\n");
            sb.Append("  TrimLeft: ").Append(TrimLeft).Append("\n");
            sb.Append("  TrimRight: ").Append(TrimRight).Append("\n");
            sb.Append("  CharactersToRemove: ").Append(CharactersToRemove).Append("\n");
            sb.Append("  RemoveLetters: ").Append(RemoveLetters).Append("\n");
            sb.Append("  RemoveDigits: ").Append(RemoveDigits).Append("\n");
            sb.Append("  RemovePunctuations: ").Append(RemovePunctuations).Append("\n");
            sb.Append("  ReplacementForPunctuations: ").Append(ReplacementForPunctuations).Append("\n");
            sb.Append("  RemoveNonPrintableCharacters: ").Append(RemoveNonPrintableCharacters).Append("\n");
            sb.Append("  ReplacementForNonPrintableCharacters: ").Append(ReplacementForNonPrintableCharacters).Append("\n");
            sb.Append("  ZerosToOs: ").Append(ZerosToOs).Append("\n");
            sb.Append("  OsToZeros: ").Append(OsToZeros).Append("\n");
            sb.Append("  NewLinesToSpaces: ").Append(NewLinesToSpaces).Append("\n");
            sb.Append("  TabsToSpaces: ").Append(TabsToSpaces).Append("\n");
            sb.Append("  TransformationOutputs: ").Append(TransformationOutputs).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() { 
            // Newtonsoft honours DataContract and DataMember here. Only marked members are
            // written, under names such as "node_id". EmitDefaultValue=false drops members that
            // are null, because null is the default of bool?, decimal? and string. False and 0 are
            // not that default, so they are still written. For example, TrimLeft=false gives
            // "trim_left": false, while a null NodeId gives no "node_id" key at all.
            return JsonConvert.SerializeObject(this, Formatting.Indented); }

         /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null for null or for any other type, so both cases return
            // false.
            return this.Equals(input as CaseNodeSettings);
        }

        /// <summary>
        /// Returns true if CaseNodeSettings instances are equal
        /// </summary>
        /// <param name="input">Instance of CaseNodeSettings to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(CaseNodeSettings input)
        {
            // A null argument is never equal. Without this check the field reads below would
            // throw.
            if (input == null)
                return false;

            // In each clause, == matches the case where both sides are null, and also equal
            // values. The Equals branch runs only when this side is non-null. String comparison is
            // ordinal and case-sensitive, so "Upper" differs from "upper". Decimals compare by
            // value, so 1.0 equals 1.00. Every field counts, including X, Y and Internal, so
            // identical settings at different positions are unequal. A field added to this class
            // must be added here and in GetHashCode together.
            return 
                (
                    this.NodeId == input.NodeId ||
                    (this.NodeId != null &&
                    this.NodeId.Equals(input.NodeId))
                ) && 
                (
                    this.X == input.X ||
                    (this.X != null &&
                    this.X.Equals(input.X))
                ) && 
                (
                    this.Y == input.Y ||
                    (this.Y != null &&
                    this.Y.Equals(input.Y))
                ) && 
                (
                    this.Internal == input.Internal ||
                    (this.Internal != null &&
                    this.Internal.Equals(input.Internal))
                ) && 
                (
                    this.CaseType == input.CaseType ||
                    (this.CaseType != null &&
                    this.CaseType.Equals(input.CaseType))
                ) && 
                (
                    this.ReplacementForEmptyValues == input.ReplacementForEmptyValues ||
                    (this.ReplacementForEmptyValues != null &&
                    this.ReplacementForEmptyValues.Equals(input.ReplacementForEmptyValues))
                ) && 
                (
                    this.TrimLeft == input.TrimLeft ||
                    (this.TrimLeft != null &&
                    this.TrimLeft.Equals(input.TrimLeft))
                ) && 
                (
                    this.TrimRight == input.TrimRight ||
                    (this.TrimRight != null &&
                    this.TrimRight.Equals(input.TrimRight))
                ) && 
                (
                    this.CharactersToRemove == input.CharactersToRemove ||
                    (this.CharactersToRemove != null &&
                    this.CharactersToRemove.Equals(input.CharactersToRemove))
                ) && 
                (
                    this.RemoveLetters == input.RemoveLetters ||
                    (this.RemoveLetters != null &&
                    this.RemoveLetters.Equals(input.RemoveLetters))
                ) && 
                (
                    this.RemoveDigits == input.RemoveDigits ||
                    (this.RemoveDigits != null &&
                    this.RemoveDigits.Equals(input.RemoveDigits))
                ) && 
                (
                    this.RemovePunctuations == input.RemovePunctuations ||
                    (this.RemovePunctuations != null &&
                    this.RemovePunctuations.Equals(input.RemovePunctuations))
                ) && 
                (
                    this.ReplacementForPunctuations == input.ReplacementForPunctuations ||
                    (this.ReplacementForPunctuations != null &&
                    this.ReplacementForPunctuations.Equals(input.ReplacementForPunctuations))
                ) && 
                (
                    this.RemoveNonPrintableCharacters == input.RemoveNonPrintableCharacters ||
                    (this.RemoveNonPrintableCharacters != null &&
                    this.RemoveNonPrintableCharacters.Equals(input.RemoveNonPrintableCharacters))
                ) && 
                (
                    this.ReplacementForNonPrintableCharacters == input.ReplacementForNonPrintableCharacters ||
                    (this.ReplacementForNonPrintableCharacters != null &&
                    this.ReplacementForNonPrintableCharacters.Equals(input.ReplacementForNonPrintableCharacters))
                ) && 
                (
                    this.ZerosToOs == input.ZerosToOs ||
                    (this.ZerosToOs != null &&
                    this.ZerosToOs.Equals(input.ZerosToOs))
                ) && 
                (
                    this.OsToZeros == input.OsToZeros ||
                    (this.OsToZeros != null &&
                    this.OsToZeros.Equals(input.OsToZeros))
                ) && 
                (
                    this.NewLinesToSpaces == input.NewLinesToSpaces ||
                    (this.NewLinesToSpaces != null &&
                    this.NewLinesToSpaces.Equals(input.NewLinesToSpaces))
                ) && 
                (
                    this.TabsToSpaces == input.TabsToSpaces ||
                    (this.TabsToSpaces != null &&
                    this.TabsToSpaces.Equals(input.TabsToSpaces))
                ) && 
                (
                    this.TransformationOutputs == input.TransformationOutputs ||
                    (this.TransformationOutputs != null &&
                    this.TransformationOutputs.Equals(input.TransformationOutputs))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked keeps the multiplication wrapping even if the project is built with
            // overflow checking. Under checked arithmetic the long chain of multiplications would
            // throw OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41 and, for each non-null field, multiplies by 59 and adds
                // that field's hash. Null fields are skipped rather than counted as 0. An instance
                // with every field null hashes to 41. One with only NodeId set hashes to 2419 plus
                // the string's hash. Because every property is settable, changing a field after
                // the object is stored in a HashSet or used as a dictionary key changes this
                // value, and the entry can no longer be found.
                int hashCode = 41;
                if (this.NodeId != null)
                    hashCode = hashCode * 59 + this.NodeId.GetHashCode();

                if (this.X != null)
                    hashCode = hashCode * 59 + this.X.GetHashCode();

                if (this.Y != null)
                    hashCode = hashCode * 59 + this.Y.GetHashCode();

                if (this.Internal != null)
                    hashCode = hashCode * 59 + this.Internal.GetHashCode();

                if (this.CaseType != null)
                    hashCode = hashCode * 59 + this.CaseType.GetHashCode();

                if (this.ReplacementForEmptyValues != null)
                    hashCode = hashCode * 59 + this.ReplacementForEmptyValues.GetHashCode();

                if (this.TrimLeft != null)
                    hashCode = hashCode * 59 + this.TrimLeft.GetHashCode();

                if (this.TrimRight != null)
                    hashCode = hashCode * 59 + this.TrimRight.GetHashCode();

                if (this.CharactersToRemove != null)
                    hashCode = hashCode * 59 + this.CharactersToRemove.GetHashCode();

                if (this.RemoveLetters != null)
                    hashCode = hashCode * 59 + this.RemoveLetters.GetHashCode();

                if (this.RemoveDigits != null)
                    hashCode = hashCode * 59 + this.RemoveDigits.GetHashCode();

                if (this.RemovePunctuations != null)
                    hashCode = hashCode * 59 + this.RemovePunctuations.GetHashCode();

                if (this.ReplacementForPunctuations != null)
                    hashCode = hashCode * 59 + this.ReplacementForPunctuations.GetHashCode();

                if (this.RemoveNonPrintableCharacters != null)
                    hashCode = hashCode * 59 + this.RemoveNonPrintableCharacters.GetHashCode();

                if (this.ReplacementForNonPrintableCharacters != null)
                    hashCode = hashCode * 59 + this.ReplacementForNonPrintableCharacters.GetHashCode();

                if (this.ZerosToOs != null)
                    hashCode = hashCode * 59 + this.ZerosToOs.GetHashCode();

                if (this.OsToZeros != null)
                    hashCode = hashCode * 59 + this.OsToZeros.GetHashCode();

                if (this.NewLinesToSpaces != null)
                    hashCode = hashCode * 59 + this.NewLinesToSpaces.GetHashCode();

                if (this.TabsToSpaces != null)
                    hashCode = hashCode * 59 + this.TabsToSpaces.GetHashCode();

                if (this.TransformationOutputs != null)
                    hashCode = hashCode * 59 + this.TransformationOutputs.GetHashCode();

                return hashCode;
            }   
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // This yields no results, so DataAnnotations validation reports every instance as
            // valid. The non-null rules exist only in the public constructor.
            yield break;
        }
    }

}
