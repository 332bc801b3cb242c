namespace Maps.AutomationIdentifiers.MapsUI
{
    //// The prefix namespace of the identifiers that the main Maps UI owns; the XPS identifiers take its name.
}
