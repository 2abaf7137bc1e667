/*
 * Prints AFParser's HTML for the RTF file named by the first argument.
 */
using System;
using System.IO;
using AutoFormatter;

Console.WriteLine(new AFParser().GetHTML(File.ReadAllText(args[0])));
