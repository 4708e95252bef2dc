public enum EbLanguageId
{
    //‘*************************************************************************
    //‘ NEbLanguageEnglish LANGUAGE ID
    //‘ 
    NEbLanguageEnglish,
    //‘ NEbLanguageFrench LANGUAGE ID
    //‘ 
    NEbLanguageFrench,
    //‘ NEbLanguageGerman LANGUAGE ID
    //‘ 
    NEbLanguageGerman,
    //‘ NEbLanguageItalian LANGUAGE ID
    //‘ 
    NEbLanguageItalian,
    //‘ NEbLanguageSpanish LANGUAGE ID
    //‘ 
    NEbLanguageSpanish,
    //‘ NEbLanguageDanish LANGUAGE ID
    //‘ 
    NEbLanguageDanish,
    //‘ NEbLanguageDutch LANGUAGE ID
    //‘ 
    NEbLanguageDutch,
    //‘ NEbLanguageBelgian LANGUAGE ID
    //‘ 
    NEbLanguageBelgian,
    //‘ NEbLanguagePolish LANGUAGE ID
    //‘ 
    NEbLanguagePolish,
    //‘ NEbLanguageUsa LANGUAGE ID
    //‘ 
    NEbLanguageUsa,
    //‘ NEbLanguageTurkish LANGUAGE ID
    //‘ 
    NEbLanguageTurkish,
    //‘ NEbLanguageGreek LANGUAGE ID
    //‘ 
    NEbLanguageGreek,
    //‘ NEbLanguageFinnish LANGUAGE ID
    //‘ 
    NEbLanguageFinnish,
    //‘ NEbLanguageSwedish LANGUAGE ID
    //‘ 
    NEbLanguageSwedish,
    //‘ NEbLanguageCzechish LANGUAGE ID
    //‘ 
    NEbLanguageCzechish
};
