/*
 * Keeps one user-scoped ArrayList in the settings base class, serialized as XML. The property
 * reads and writes the store's entry under one key and casts the value on read.
 */
using System;
using System.Configuration;
using System.Collections;

namespace VeltaLor
{
    [Serializable()]
    public class LicenseAcceptedManager : ApplicationSettingsBase
    {
        [UserScopedSetting(), DefaultSettingValueAttribute("")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public ArrayList InitializeList
        {
            get
            {
                return (ArrayList)this["InitializeList"];
            }

            set
            {
                this["InitializeList"] = value;
            }
        }
    }
}
