// Remplaçant (stubs/) de la bibliothèque du fabricant verifCRC pour PIVOINE :
// le programme ne l'appelle pas ; verifCRC.dll doit seulement être présente à côté
// de pivoine.exe, car ses octets entrent dans la signature d'intégrité (CalcCtlVersion).
