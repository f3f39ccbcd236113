/*
 * Loads vehicle dynamics parameters from an INI-style text file into the shared
 * Rallevia.Vehicle.Parameters.Dynamics values. ReadIni turns the file into section, key and value
 * string dictionaries. IniParser then walks each section whose name lowercases to "dynamics",
 * parses six known keys and ignores the rest. A key that is present but does not parse gets a
 * fixed default, while an absent key leaves the previous value untouched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>
/// BVE's file format parser.
/// </summary>
class IniReader {

    /// <summary>
    /// Assign the values of INI files to each instance.
    /// </summary>
    /// <param name="filepath">The path of INI file.</param>
    public static void IniParser(string filepath) {
        // Section names are stored case-sensitively, so "[Dynamics]" and "[dynamics]" are separate
        // sections; both are processed here, and a key set in both is overwritten by whichever
        // comes later in enumeration.
        foreach (KeyValuePair<string, Dictionary<string, string>> section in ReadIni(filepath)) {
            if (section.Key.ToLowerInvariant() == "dynamics") {
                foreach (KeyValuePair<string, string> parameters in section.Value) {
                    double value;
                    switch (parameters.Key.ToLowerInvariant()) {
                        case "motorcarweight":
                            // A value such as "heavy" fails to parse and sets the default 31500
                            // instead.
                            if (double.TryParse(parameters.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
                                Rallevia.Vehicle.Parameters.Dynamics.MotorcarWeight = value;
                            else Rallevia.Vehicle.Parameters.Dynamics.MotorcarWeight = 31500;
                            break;
                        case "motorcarcount":
                            if (double.TryParse(parameters.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
                                Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount = value;
                            else Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount = 5;
                            break;
                        case "trailerweight":
                            if (double.TryParse(parameters.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
                                Rallevia.Vehicle.Parameters.Dynamics.TrailerWeight = value;
                            else Rallevia.Vehicle.Parameters.Dynamics.TrailerWeight = 31500;
                            break;
                        case "trailercount":
                            if (double.TryParse(parameters.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
                                Rallevia.Vehicle.Parameters.Dynamics.TrailerCount = value;
                            else Rallevia.Vehicle.Parameters.Dynamics.TrailerCount = 5;
                            break;
                        case "motorcarinertiafactor":
                            if (double.TryParse(parameters.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
                                Rallevia.Vehicle.Parameters.Dynamics.MotorcarInertiaFactor = value;
                            else Rallevia.Vehicle.Parameters.Dynamics.MotorcarInertiaFactor = 0.1;
                            break;
                        case "trailerinertiafactor":
                            if (double.TryParse(parameters.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
                                Rallevia.Vehicle.Parameters.Dynamics.TrailerInertiaFactor = value;
                            else Rallevia.Vehicle.Parameters.Dynamics.TrailerInertiaFactor = 0.05;
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads an INI file and returns the structured data.
    /// </summary>
    /// <param name="file">The INI file name.</param>
    /// <returns>Structure: Section => Key => Value.</returns>
    private static Dictionary<string, Dictionary<string, string>> ReadIni(string file) {

      using (StreamReader reader = new StreamReader(file)) {
            Dictionary<string, Dictionary<string, string>> structure = new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);
            // Text after ']' is ignored and the name is not trimmed, so "[ Dynamics ]" yields "
            // Dynamics ", which IniParser does not match.
            Regex sectionRegex = new Regex(@"^\s*\[(?<section>[^\]]+)\].*$", RegexOptions.Singleline | RegexOptions.CultureInvariant);
            // The name runs to the first '=', and an inline comment needs whitespace before ';'.
            // "motorcarweight = 30000 ; kg" gives "30000", while "motorcarweight=30000;kg" keeps
            // "30000;kg", which fails to parse and sets the default 31500.
            Regex parameterRegex = new Regex(@"^\s*(?<name>[^=]+)=(?<value>.*?)(\s+;(?<comment>.*))?$", RegexOptions.Singleline | RegexOptions.CultureInvariant);

            string section = string.Empty;

            // Keys that come before any section header go into the empty-named section, which
            // IniParser never reads.
            structure[section] = new Dictionary<string, string>();

            while (true) {
                string line = reader.ReadLine();

                if (line == null) break;
                if (line.Length == 0) continue;
                if (line.StartsWith(";", StringComparison.Ordinal)) continue;
                if (line.StartsWith("#", StringComparison.Ordinal)) continue;
                // Parameters are tried before sections, so a line containing '=' is a parameter
                // even when it is bracketed.
                Match parameterMatch = parameterRegex.Match(line);

                if (parameterMatch.Success) {
                    // A repeated key in one section overwrites the earlier value.
                    structure[section][parameterMatch.Groups["name"].Value.Trim()] = parameterMatch.Groups["value"].Value.Trim();
                    continue;
                }
                Match sectionMatch = sectionRegex.Match(line);

                if (sectionMatch.Success) {
                    section = sectionMatch.Groups["section"].Value;

                    // Reopening a section name adds its keys to the existing dictionary for that
                    // section.
                    if (!structure.ContainsKey(section)) {
                        structure[section] = new Dictionary<string, string>();
                    }
                }
            }

            return structure;
        }
    }
}
