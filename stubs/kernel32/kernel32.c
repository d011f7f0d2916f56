/*
 * Remplaçant (stubs/) de kernel32 pour PIVOINE sous Mono : les deux fonctions
 * GetPrivateProfileString et WritePrivateProfileString que IniFile appelle par
 * P/Invoke ([DllImport("kernel32")], Mono cherche libkernel32.so).
 * Mono passe les chaînes en UTF-8 (char*) et le StringBuilder comme un tampon
 * de "taille" octets. Les '\' du chemin deviennent '/' : la correspondance des
 * chemins de Mono (MONO_IOMAP) n'atteint pas le code natif.
 *
 * Construction : gcc -shared -fPIC -O2 -o libkernel32.so kernel32.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* ---------------------------------------------------------------- outils */

/* Copie du chemin avec les '\' changés en '/' (à libérer par free). */
static char *chemin_unix(const char *chemin)
{
    char *copie = strdup(chemin);
    char *p;
    if (copie == NULL)
        return NULL;
    for (p = copie; *p; p++)
        if (*p == '\\')
            *p = '/';
    return copie;
}

/* Contenu du fichier terminé par un NUL (à libérer par free), NULL si absent. */
static char *lire_fichier(const char *chemin)
{
    FILE *f = fopen(chemin, "rb");
    char *contenu = NULL;
    size_t taille = 0, lus;
    char tampon[4096];

    if (f == NULL)
        return NULL;
    while ((lus = fread(tampon, 1, sizeof tampon, f)) > 0) {
        char *plus = realloc(contenu, taille + lus + 1);
        if (plus == NULL) {
            free(contenu);
            fclose(f);
            return NULL;
        }
        contenu = plus;
        memcpy(contenu + taille, tampon, lus);
        taille += lus;
    }
    fclose(f);
    if (contenu == NULL)
        contenu = calloc(1, 1);
    else
        contenu[taille] = '\0';
    return contenu;
}

static int est_blanc(char c)
{
    return c == ' ' || c == '\t' || c == '\r' || c == '\n';
}

/* Retire les blancs aux deux bouts de [*deb, *fin[. */
static void rogner(const char **deb, const char **fin)
{
    while (*deb < *fin && est_blanc(**deb))
        (*deb)++;
    while (*fin > *deb && est_blanc((*fin)[-1]))
        (*fin)--;
}

/* Compare [deb, fin[ à nom sans tenir compte de la casse (comme Windows). */
static int meme_nom(const char *deb, const char *fin, const char *nom)
{
    size_t lg = (size_t)(fin - deb);
    return strlen(nom) == lg && strncasecmp(deb, nom, lg) == 0;
}

/* Ligne "[nom]" : 1 et le nom dans [*ndeb, *nfin[, sinon 0. */
static int est_section(const char *deb, const char *fin, const char **ndeb, const char **nfin)
{
    const char *ferme;
    rogner(&deb, &fin);
    if (deb >= fin || *deb != '[')
        return 0;
    ferme = memchr(deb, ']', (size_t)(fin - deb));
    if (ferme == NULL)
        return 0;
    *ndeb = deb + 1;
    *nfin = ferme;
    rogner(ndeb, nfin);
    return 1;
}

/* Ligne "cle=valeur" de la clé voulue : 1 et la valeur rognée dans [*vdeb, *vfin[. */
static int est_cle(const char *deb, const char *fin, const char *cle, const char **vdeb, const char **vfin)
{
    const char *egal;
    const char *kfin;
    rogner(&deb, &fin);
    if (deb >= fin || *deb == ';')
        return 0;
    egal = memchr(deb, '=', (size_t)(fin - deb));
    if (egal == NULL)
        return 0;
    kfin = egal;
    rogner(&deb, &kfin);
    if (!meme_nom(deb, kfin, cle))
        return 0;
    *vdeb = egal + 1;
    *vfin = fin;
    rogner(vdeb, vfin);
    return 1;
}

/* Fin de la ligne qui commence en deb (pointe sur '\n' ou sur le NUL final). */
static const char *fin_ligne(const char *deb)
{
    const char *nl = strchr(deb, '\n');
    return nl ? nl : deb + strlen(deb);
}

/* ------------------------------------------------ GetPrivateProfileString */

/*
 * Valeur de la clé de la section du fichier, ou la valeur par défaut quand le
 * fichier, la section ou la clé manque. Copie au plus taille-1 octets (sans
 * couper un caractère UTF-8) et retourne le nombre d'octets copiés.
 */
int GetPrivateProfileString(const char *section, const char *cle, const char *defaut,
                            char *retour, int taille, const char *fichier)
{
    const char *val = defaut ? defaut : "";
    size_t lval = strlen(val);
    char *contenu = NULL;
    size_t n;

    if (retour == NULL || taille <= 0)
        return 0;

    if (section != NULL && cle != NULL && fichier != NULL) {
        char *chemin = chemin_unix(fichier);
        if (chemin != NULL) {
            contenu = lire_fichier(chemin);
            free(chemin);
        }
    }

    if (contenu != NULL) {
        const char *ligne = contenu;
        int dans_section = 0;
        while (*ligne) {
            const char *fin = fin_ligne(ligne);
            const char *a, *b;
            if (est_section(ligne, fin, &a, &b))
                dans_section = meme_nom(a, b, section);
            else if (dans_section && est_cle(ligne, fin, cle, &a, &b)) {
                /* guillemets autour de la valeur retirés, comme Windows */
                if (b - a >= 2 && (*a == '"' || *a == '\'') && b[-1] == *a) {
                    a++;
                    b--;
                }
                val = a;
                lval = (size_t)(b - a);
                break;
            }
            ligne = *fin ? fin + 1 : fin;
        }
    }

    n = lval < (size_t)(taille - 1) ? lval : (size_t)(taille - 1);
    while (n > 0 && n < lval && (((unsigned char)val[n]) & 0xC0) == 0x80)
        n--;
    memcpy(retour, val, n);
    retour[n] = '\0';

    free(contenu);
    return (int)n;
}

/* ---------------------------------------------- WritePrivateProfileString */

/* Écrit "cle=valeur" (lg premiers octets de cle) suivi de la fin de ligne. */
static void ecrire_cle(FILE *f, const char *cle, size_t lg, const char *valeur, const char *eol)
{
    fprintf(f, "%.*s=%s%s", (int)lg, cle, valeur, eol);
}

/*
 * Écrit cle=valeur dans la section du fichier : crée le fichier, la section et
 * la clé au besoin, remplace la valeur d'une clé existante, garde les autres
 * lignes. valeur NULL supprime la clé, cle NULL supprime la section.
 * Retourne 1 si le fichier est écrit, 0 sinon.
 */
long WritePrivateProfileString(const char *section, const char *cle, const char *valeur,
                               const char *fichier)
{
    char *chemin, *contenu;
    const char *eol, *ligne, *blancs = NULL;
    FILE *f;
    int dans_section = 0, section_vue = 0, fait = 0, ok;
    char dernier = '\n';

    if (section == NULL || fichier == NULL)
        return 0;
    chemin = chemin_unix(fichier);
    if (chemin == NULL)
        return 0;
    contenu = lire_fichier(chemin);
    if (contenu == NULL)
        contenu = calloc(1, 1);
    /* fin de ligne du fichier, celle de Windows pour un fichier neuf */
    eol = (strstr(contenu, "\r\n") != NULL || strchr(contenu, '\n') == NULL) ? "\r\n" : "\n";

    f = fopen(chemin, "wb");
    free(chemin);
    if (f == NULL) {
        free(contenu);
        return 0;
    }

    for (ligne = contenu; *ligne; ) {
        const char *fin = fin_ligne(ligne);
        const char *suite = *fin ? fin + 1 : fin;
        const char *a, *b;

        if (est_section(ligne, fin, &a, &b)) {
            /* fin de la section voulue : la clé s'ajoute après sa dernière ligne */
            if (dans_section && !fait && cle != NULL && valeur != NULL) {
                ecrire_cle(f, cle, strlen(cle), valeur, eol);
                fait = 1;
            }
            if (blancs != NULL) {
                fwrite(blancs, 1, (size_t)(ligne - blancs), f);
                blancs = NULL;
            }
            dans_section = meme_nom(a, b, section);
            section_vue |= dans_section;
            if (dans_section && cle == NULL) {
                ligne = suite;
                continue;
            }
        } else if (dans_section) {
            const char *p = ligne, *q = fin;
            rogner(&p, &q);
            if (cle == NULL) {
                ligne = suite;
                continue;
            }
            if (p == q) {
                /* ligne vide gardée en attente */
                if (blancs == NULL)
                    blancs = ligne;
                ligne = suite;
                continue;
            }
            if (blancs != NULL) {
                fwrite(blancs, 1, (size_t)(ligne - blancs), f);
                blancs = NULL;
            }
            if (est_cle(ligne, fin, cle, &a, &b)) {
                /* la clé garde l'écriture du fichier, seule la valeur change */
                const char *k = p, *kfin = memchr(p, '=', (size_t)(q - p));
                rogner(&k, &kfin);
                if (!fait && valeur != NULL)
                    ecrire_cle(f, k, (size_t)(kfin - k), valeur, eol);
                fait = 1;
                ligne = suite;
                continue;
            }
        }
        fwrite(ligne, 1, (size_t)(suite - ligne), f);
        dernier = suite[-1];
        ligne = suite;
    }

    if (cle != NULL && valeur != NULL && !fait) {
        if (dernier != '\n')
            fputs(eol, f);
        if (!section_vue)
            fprintf(f, "[%s]%s", section, eol);
        ecrire_cle(f, cle, strlen(cle), valeur, eol);
    }
    if (blancs != NULL)
        fwrite(blancs, 1, strlen(blancs), f);

    ok = !ferror(f);
    if (fclose(f) != 0)
        ok = 0;
    free(contenu);
    return ok ? 1 : 0;
}
