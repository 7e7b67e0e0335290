/*
 * Adds no members; all behaviour comes from the LanguageFonts base class.
 */
using UnityEngine;
using Stats;

public class LanguagesFontRU : LanguageFonts
{
}
