/*
 * Stores and reads string options as named values under one subkey of the current user's registry
 * hive. ReadReg creates the subkey, with an empty "KeyInfo" value, the first time it is missing.
 * SaveReg creates the subkey if needed and overwrites the named value. Both methods pass any
 * registry exception on to the caller.
 */
using System;
using Microsoft.Win32;

namespace Esta12
{
    public class ModifyRegistry
    {
        #region private variables

        /// <summary>
        /// Every read and write goes under the current user's hive, so each Windows user keeps
        /// separate options.
        /// </summary>
        RegistryKey baseRegistryKey = Registry.CurrentUser;
        /// <summary>
        /// Both methods must use this exact path, or values saved by one could not be found by the
        /// other.
        /// </summary>
        readonly string subKey = "Prject\\Options";

        #endregion

        #region public methods

        /// <summary>
        ///To Read a registry key.
        ///input: KeyName (string)
        ///output: value (string) 
        /// </summary>
        public string ReadReg(string KeyName)
        {


            try
            {
                string rValue = "";
                //opening the subKey  
                RegistryKey rk = baseRegistryKey;
                // OpenSubKey without a writable flag opens the key read-only, which is enough here
                // because ReadReg only reads.
                RegistryKey sk1 = rk.OpenSubKey(subKey);
                //if it does not exist, create the structure:
                if (sk1 == null)
                {
                    // The new subkey holds only "KeyInfo", so reading any other name right after
                    // creation finds no value. GetValue then returns null and the ToString call
                    // throws.
                    RegistryKey sk2 = rk.CreateSubKey(subKey);
                    sk2.SetValue("KeyInfo", "");
                    sk1 = rk.OpenSubKey(subKey);
                }

                //if it exist, retrive the value using the key  
                rValue = sk1.GetValue(KeyName).ToString();
                return rValue;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        ///To write into a regisrty key.
        ///input: KeyName (string) , Value (string)
        ///output: true or flase 
        /// </summary>
        public bool SaveReg(string KeyName, string Value)
        {
            try
            {
                // CreateSubKey opens the subkey for writing if it exists and creates it if it does
                // not, so no existence check is needed.
                RegistryKey rk = baseRegistryKey;
                //if it does not exist, create the structure
                RegistryKey sk1 = rk.CreateSubKey(subKey);
                //save the value
                sk1.SetValue(KeyName, Value);

               

                // The method never returns false, because every failure leaves through the
                // exception.
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
