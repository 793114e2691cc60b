// Stand-in for Enterprise Library's Validation Application Block (not served by any package
// feed): only the members this project calls, written from those calls.
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Checks an object against the validator attributes on its public properties.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// One result per failed attribute, keyed by the property name.
        /// </summary>
        public static ValidationResults ValidateFromAttributes<T>(T target)
        {
            ValidationResults results = new ValidationResults();
            if (target == null)
                return results;
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                object[] validators = property.GetCustomAttributes(typeof(ValidatorAttribute), true);
                if (validators.Length == 0)
                    continue;
                object value = property.GetValue(target, null);
                foreach (ValidatorAttribute validator in validators)
                {
                    if (!validator.IsValid(value))
                        results.Add(new ValidationResult(validator.GetMessage(), property.Name));
                }
            }
            return results;
        }

        /// <summary>
        /// This stand-in reads no configuration file, so the rules are the attributes alone.
        /// </summary>
        public static ValidationResults Validate<T>(T target)
        {
            return ValidateFromAttributes(target);
        }
    }
}
