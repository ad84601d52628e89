<?php
// Stand-in for the company's web server: the ratio of station tenTramCan from ratio.txt (tenTramCan|ratio),
// 1 for a station without one.
require __DIR__ . '/../../duLieu.php';

$ratio = '1';
foreach (docBanGhi('ratio.txt') as $dong) {
    $truong = explode('|', $dong);
    if ($truong[0] === ($_GET['tenTramCan'] ?? '')) {
        $ratio = $truong[1];
    }
}
echo $ratio;
