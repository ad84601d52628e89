<?php
// Stand-in for the company's web server: the data its canmi/*.php pages share. Plain text files, one
// record a line, fields separated by |, in $CANMI_DATA, seeded from stubs/server/data when it doesn't exist.

function tepDuLieu($ten)
{
    $thuMuc = getenv('CANMI_DATA') ?: sys_get_temp_dir() . '/canmi-data';
    if (!is_dir($thuMuc)) {
        mkdir($thuMuc, 0777, true);
        foreach (glob(__DIR__ . '/server/data/*.txt') as $tep) {
            copy($tep, $thuMuc . '/' . basename($tep));
        }
    }
    return $thuMuc . '/' . $ten;
}

function docBanGhi($ten)
{
    $tep = tepDuLieu($ten);
    return file_exists($tep) ? file($tep, FILE_IGNORE_NEW_LINES | FILE_SKIP_EMPTY_LINES) : [];
}

function ghiBanGhi($ten, $banGhi)
{
    file_put_contents(tepDuLieu($ten), $banGhi ? implode("\n", $banGhi) . "\n" : '');
}
