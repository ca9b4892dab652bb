/*
 * Declares a callback type that returns a list of strings for a given sender and property name.
 */
using System;
using System.Collections.Generic;

namespace gartenix.Data
{
    public delegate List<String> DataSchemaExpandHandler(Object pSender, String pPropertyName);

}
