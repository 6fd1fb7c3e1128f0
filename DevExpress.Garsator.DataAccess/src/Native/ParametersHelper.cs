/*
 * Static helpers for editing parameters: unique default names, identifier checks, value conversion
 * to a parameter's type, criteria expression checks and filtering out range parameters. When
 * conversion fails, both converters return GetDefaultValue for the target type and report failure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.Garsator.DataAccess.Native {
    public static class ParametersHelper {
        /// <summary>
        /// Tries baseName1, baseName2 and so on until no parameter has that name. With "parameter1"
        /// and "parameter2" taken, it returns "parameter3". The comparison is case-sensitive, and
        /// the sequence is enumerated again for each try.
        /// </summary>
        public static string GetNewName(this IEnumerable<IParameter> existingParameters, string baseName = "parameter") {
            var i = 0;
            var newName = baseName + ++i;
            while(existingParameters.Any(x => x.Name == newName))
                newName = baseName + ++i;
            return newName;
        }
        /// <summary>
        /// True means invalid. The first character must be a letter or an underscore, and the rest
        /// letters, digits or underscores. For example "_a1" passes, while "1a", "a-b" and "" fail.
        /// char.IsLetter also accepts non-Latin letters.
        /// </summary>
        public static bool HasWrongCharacters(string name) {
            if(name == null || name.Length == 0 || (!char.IsLetter(name[0]) && name[0] != '_'))
                return true;
            foreach(var c in name) {
                if(!char.IsLetterOrDigit(c) && c != '_')
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Null and DBNull count as a successful conversion to the type's default. Any exception
        /// thrown by ChangeType yields the default and false.
        /// </summary>
        public static bool TryConvertValue(object value, Type type, out object result) {
            if(IsNull(value)) {
                result = GetDefaultValue(type);
                return true;
            }
            try {
                result = Convert.ChangeType(value, type);
                return true;
            } catch {
                result = GetDefaultValue(type);
                return false;
            }
        }
        /// <summary>
        /// Here null is not special-cased. Converting null to Int32 throws InvalidCastException and
        /// gives "Can't convert '&lt;null&gt;' to Int32". Converting "abc" to Int32 throws
        /// FormatException, and its own message is passed back.
        /// </summary>
        public static bool TryConvertValue(object value, Type type, out object result, out string errorMessage) {
            errorMessage = null;
            try {
                result = Convert.ChangeType(value, type);
                return true;
            } catch(InvalidCastException) {
                errorMessage = string.Format("Can't convert '{0}' to {1}", value ?? "<null>", type.Name);
            } catch(Exception e) {
                errorMessage = e.Message;
            }
            result = GetDefaultValue(type);
            return false;
        }
        
        /// <summary>
        /// DateTime maps to SqlDateTime.MinValue, the smallest value SQL Server's datetime accepts.
        /// Other non-nullable value types get a zeroed instance, and Nullable&lt;T&gt; and
        /// reference types get null.
        /// </summary>
        public static object GetDefaultValue(Type type) {
            if(type == typeof(DateTime))
                return SqlDateTime.MinValue.Value;
            if(type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                return Activator.CreateInstance(type);
            return null;
            
        }
        public static bool IsNull(object value) {
            return value == null || value == DBNull.Value;
        }

        public static bool ValidateExpression(DevExpress.DataAccess.Expression expression) {
            return CriteriaOperator.TryParse(expression.ExpressionString) != null;
        }
        /// <summary>
        /// Same check as above, but it passes back the parser's exception message.
        /// </summary>
        public static bool ValidateExpression(DevExpress.DataAccess.Expression expression, out string errorMessage) {
            errorMessage = null;
            try {
                CriteriaOperator.Parse(expression.ExpressionString);
                return true;
            } catch (Exception e) {
                errorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Removes IRangeRootParameter instances whose IsRange is true and keeps everything else. A
        /// null collection yields an empty sequence. ToList takes a snapshot, so later changes to
        /// the source are not reflected.
        /// </summary>
        public static IEnumerable<IParameter> GetSupportedParameters(IEnumerable<IParameter> parametersCollection) {
            if(parametersCollection == null)
                return Enumerable.Empty<IParameter>();
            return parametersCollection.Where(parameter => {
                var iRangeRootParameter = parameter as IRangeRootParameter;
                return iRangeRootParameter == null || !iRangeRootParameter.IsRange;
            }).ToList();
        }
    }
}
