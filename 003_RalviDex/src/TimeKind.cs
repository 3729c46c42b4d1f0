// 002's name for 003's DateTimeFormat (same three values).
global using TimeKind = DateTimeFormat;
